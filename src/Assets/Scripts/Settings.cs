/*
 * Draws the settings menu with immediate-mode GUI: Update recomputes a centred, screen-relative
 * layout and font size every frame and refreshes lang, then OnGUI draws five stacked buttons
 * inside that group. Vibration, audio and language toggles persist through PlayerPrefs, and labels
 * come from names indexed by lang and slot.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Settings: MonoBehaviour
{
    public GUISkin menuSkin;
    private Rect vibrateButton;
    private Rect audioButton;
    private Rect langButton;
    private Rect policyButton;
    private Rect backButton;
    private Rect normalizedSettingsArea;
   
    private string[,] names = new string [2,8] {
        {"VIBRATE: ON","VIBRATE: OFF","AUDIO: ON","AUDIO: OFF","LANGUAGE: ENGLISH","LANGUAGE: POLISH","PRIVACY POLICY","BACK"},
        {"WIBRACJE: WŁĄCZONE","WIBRACJE: WYŁĄCZONE","DŹWIĘKI: WŁĄCZONE","DŹWIĘKI: WYŁĄCZONE","JĘZYK: ANGIELSKI","JĘZYK: POLSKI","POLITYKA PRYWATNOŚCI","WRÓĆ"}
    };

    public int lang = 0;

    void Update()
    {
        // Integer division sizes everything: on 1920x1080, width/3 is 640 and height/9 is 120, so
        // buttons sit at y 0, 130, 260, 390, 520 and the 640-high group ends exactly at the last
        // button's bottom edge.
        normalizedSettingsArea = new Rect(Screen.width / 2 - (Screen.width / 3) / 2, Screen.height / 2 - ((5 * (Screen.height / 9)) - 40) / 2, Screen.width / 3, (5 * (Screen.height / 9)) + 40);   
        vibrateButton = new Rect(0, 0, Screen.width / 3, Screen.height / 9);
        audioButton = new Rect(0, Screen.height / 9 + 10, Screen.width / 3, Screen.height / 9);
        langButton = new Rect(0, 2 * (Screen.height / 9) + 20, Screen.width / 3, Screen.height / 9);
        policyButton = new Rect(0, 3 * (Screen.height / 9) + 30, Screen.width / 3, Screen.height / 9);
        backButton = new Rect(0, 4 * (Screen.height / 9) + 40, Screen.width / 3, Screen.height / 9);

        // Font scales with screen height, so 1080/26 gives 41 after integer division.
        menuSkin.button.fontSize = Screen.height / 26;

        // Only a nonzero stored language overwrites lang, so a switch back to 0 does not change
        // lang until the scene is reloaded.
        if (PlayerPrefs.GetInt("Lang") != 0) { lang = PlayerPrefs.GetInt("Lang");}
    }

    void OnGUI()
    {
        GUI.skin = menuSkin;
        // Button rects below are relative to this group, which EndGroup closes.
        GUI.BeginGroup(normalizedSettingsArea);

        if (PlayerPrefs.GetInt("Vibrate") == 1)
        {
            if(GUI.Button(new Rect(vibrateButton),names[lang, 0]))
            {
                PlayerPrefs.SetInt("Vibrate", 0);
            }
        }
        else
        {
            if(GUI.Button(new Rect(vibrateButton),names[lang, 1]))
            {
                PlayerPrefs.SetInt("Vibrate", 1);
            }
        }
        // Audio shows as on if either the live listener volume or the stored setting is 1; turning
        // it off clears both.
        if (AudioListener.volume == 1 || PlayerPrefs.GetInt("Volume") == 1)
        {
            if(GUI.Button(new Rect(audioButton),names[lang, 2]))
            {
                AudioListener.volume = 0;
                PlayerPrefs.SetInt("Volume", 0);
            }
        }
        else
        {
            if(GUI.Button(new Rect(audioButton),names[lang, 3]))
            {
                AudioListener.volume = 1;
                PlayerPrefs.SetInt("Volume", 1);
            }
        }
        // A stored language other than 0 or 1 draws no language button.
        if (PlayerPrefs.GetInt("Lang") == 0)
        {
            if(GUI.Button(new Rect(langButton), names[lang,4]))
            {
                PlayerPrefs.SetInt("Lang", 1);
                // Reloading rebuilds the scene so the labels pick up the new language.
                SceneManager.LoadScene("Settings");
            }
        }
        else if (PlayerPrefs.GetInt("Lang") == 1)
        {
            if(GUI.Button(new Rect(langButton), names[lang,5]))
            {
                PlayerPrefs.SetInt("Lang", 0);
                SceneManager.LoadScene("Settings");
            }
        }
        if(GUI.Button(new Rect(policyButton), names[lang,6]))
        {
            Application.OpenURL("http://www.privacy.example/privacy-policy");
        }
        if(GUI.Button(new Rect(backButton), names[lang,7]))
        {
            SceneManager.LoadScene("MainMenu");
        }
        GUI.EndGroup();
    }

    public void forum()
    {
        Application.OpenURL("https://www.google.pl/");
    }
}
