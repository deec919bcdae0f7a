/*
 * Runs the day-night cycle by spinning this object about z: angles 0–180 are day and the rest are
 * night, with night turning twice as fast. Each frame it writes the part of day into the parent
 * World and mutes the forest audio at night. At night, a player out of light, unless hand is 6 or
 * head is 2, sees darkness overlays that grow with the angle and loses health and sanity. Once per
 * night, near 350–360 degrees, it advances the day, shows a saving notice and saves. Orbit then
 * clears that flag in daytime and sets the sun, ambient light and stars for the current half.
 */
using UnityEngine;

public class TimeOfDay : MonoBehaviour
{
    private GameObject player;

    /// <summary>
    /// Degrees per second: a day half takes 180/0.375 = 480 s, and a night half takes 180/0.75 =
    /// 240 s.
    /// </summary>
    public float speedOfDay = 0.375f;
    public float speedOfNight = 0.75f;
    public Transform trans;
    public Light sun;
    public float minIntensity = 0.2f;
    public float maxIntensity = 2f;
    public float minAmbient;
    public float maxAmbient = 0.7f;

    public Color color = new Color (0f,0f,0f,250f);
    public GameObject darkness01;
    public GameObject darkness02;
    public GameObject darkness03;
    public GameObject sleepButton;
    private Transform stars;

    /// <summary>
    /// Keeps the save from running on every frame of the 350–360 window; Orbit resets it once the
    /// angle is back inside (0, 180).
    /// </summary>
    private bool nextDay;

    [HideInInspector] public float timerDarknessHurts = 0f; // zmienna poboczna

    //lang
    public int lang;
    private string[,] names = new string [2,2] {
        {"<b>DARKNESS HURTS</b>","Saving..."},
        {"<b>CIEMNOŚĆ BOLI</b>",  "Zapisywanie..."}
    };

    void Start()
    {
        player = GameObject.Find("_Player");
        trans = GetComponent<Transform>();
        stars  = trans.FindChild ("Stars");
        // A stored Lang of 0 keeps the inspector value; any other stored value is used as the row
        // index into names.
        if (PlayerPrefs.GetInt("Lang") != 0) { lang = PlayerPrefs.GetInt("Lang");}
    }

    void Update()
    {
        // Here 0 and 180 count as day, but Orbit uses open bounds, so at exactly 180 the lighting
        // is already night.
        if (trans.rotation.eulerAngles.z >= 0 && trans.rotation.eulerAngles.z <= 180)
        {
            trans.Rotate(0, 0, (speedOfDay * Time.deltaTime));
            GetComponentInParent<World>().partOfDay = 1;
            GameObject.Find("Forest_Audio").GetComponent<AudioSource>().mute = false;
            darkness01.gameObject.SetActive(false);
            darkness02.gameObject.SetActive(false);
            darkness03.gameObject.SetActive(false);
            sleepButton.SetActive(false);
        }
        else
        {
            trans.Rotate(0, 0, (speedOfNight * Time.deltaTime));
            GetComponentInParent<World>().partOfDay = 2;
            GameObject.Find("Forest_Audio").GetComponent<AudioSource>().mute = true;
            // Sleep is offered only to a player in light, and only when hand is not 6 and head is
            // not 2.
            if(player.GetComponent<PlayerStats>().inLight == true && player.GetComponent<Equipment>().hand != 6 && player.GetComponent<Equipment>().head != 2)
            {
                sleepButton.SetActive(true);
            }
            else
            {
                sleepButton.SetActive(false);
            }
            if(player.GetComponent<PlayerStats>().inLight == false && player.GetComponent<Equipment>().hand != 6 && player.GetComponent<Equipment>().head != 2)
            {
                player.GetComponent<PlayerInfo>().updateInfo(string.Format("{0}",names[lang,0]),1.0f);
            }
            // Overlays step up with the angle: the first in 185–195, the second in 195–205 and the
            // third in 205–350. Because the bounds are open, exact values such as 195 show none of
            // them.
            if(trans.rotation.eulerAngles.z > 185 && trans.rotation.eulerAngles.z < 195 && player.GetComponent<PlayerStats>().inLight == false && player.GetComponent<Equipment>().hand != 6 && player.GetComponent<Equipment>().head != 2)
            {
                // miedzy 185 a 195 stopni
                darkness01.gameObject.SetActive(true);
            }
            else
            {
                darkness01.gameObject.SetActive(false);
            }
            if(trans.rotation.eulerAngles.z > 195 && trans.rotation.eulerAngles.z < 205 && player.GetComponent<PlayerStats>().inLight == false && player.GetComponent<Equipment>().hand != 6 && player.GetComponent<Equipment>().head != 2)
            {
                // miedzy 195 a 205 stopni
                darkness02.gameObject.SetActive(true);
            }
            else
            {
                darkness02.gameObject.SetActive(false);
            }
            if(trans.rotation.eulerAngles.z > 205 && trans.rotation.eulerAngles.z < 350 && player.GetComponent<PlayerStats>().inLight == false && player.GetComponent<Equipment>().hand != 6 && player.GetComponent<Equipment>().head != 2)
            {
                // miedzy 205 a 350 stopni
                darkness03.gameObject.SetActive(true);
                // At 0.9 per second the timer reaches 2 after about 2.2 s, so deep darkness costs
                // 20 health and 30 sanity about every 2.2 s.
                if(timerDarknessHurts >= 2f)
                {
                    timerDarknessHurts = 0f;
                    player.GetComponent<PlayerStats>().health -= 20;
                    player.GetComponent<PlayerStats>().sanity -= 30;
                    if(PlayerPrefs.GetInt("Vibrate") == 1){Handheld.Vibrate();}
                }
                else
                {
                    timerDarknessHurts += Time.deltaTime * 0.9f;
                }
            }
            else
            {
                darkness03.gameObject.SetActive(false);
            }
            if (nextDay == false)
            {
                // The 350–360 window lasts about 10/0.75 ≈ 13 s at night speed, so the flag, not
                // the window, makes the day advance only once.
                if(trans.rotation.eulerAngles.z > 350 && trans.rotation.eulerAngles.z < 360)
                {
                    GetComponentInParent<World>().day++;
                    player.GetComponent<PlayerInfo>().updateInfo(string.Format("{0}",names[lang,1]),2.0f);
                    player.GetComponent<SaveGame>().Saving();
                    nextDay = true;
                }
            }   
        }
        Orbit();    
    }

    void Orbit()
    {
        // The open range keeps exactly 0 and 180 on the night lighting, and nextDay resets only
        // here, after the save window has passed.
        if (trans.rotation.eulerAngles.z > 0 && trans.rotation.eulerAngles.z < 180)
        {
            nextDay = false;
            sun.intensity = maxIntensity;
            RenderSettings.ambientIntensity = maxAmbient;
            RenderSettings.ambientLight = color;
            stars.gameObject.SetActive(false);
        }
        else
        {
            sun.intensity = minIntensity;
            RenderSettings.ambientIntensity = minAmbient;
            RenderSettings.ambientLight = color;
            stars.gameObject.SetActive(true);
        }
    }
}
