/*
 * Drives a timed enemy that drifts toward the player in the horizontal plane and turns to face
 * them. Its lifetime is six seconds per world day, read once in Start. When the lifetime runs out,
 * the enemy is destroyed and a notice is shown in the chosen language. If it gets within contact
 * distance, it cuts the player's stats, sets the sky to night, plays a thunder clip and destroys
 * itself. Turning is done by patrzNaMnie after movement each frame.
 */
using UnityEngine;

public class TheEyeOfTheIslandAI : MonoBehaviour
{
    GameObject player;
    public bool isAlive;
    public float speed = 4.0f;              //Użycie Vector3
    public float rangeOfEyesight = 1200f;    //Użycie odległości
    public float distance = 8f;
    float speedRotation = 6f;
    bool smoothRotation = true;
    bool lookAtPlayer;
    Transform whatNow;
    Transform playerTransform;
    Vector3 playerPosition;
    public float timer;
    public AudioClip thunder;
    public AudioSource p_AudioSource;

    public int lang;

     private string[,] names = new string [2,1] {
        {"<b>The Eye of the Island</b> is gone"},
        {"<b>Wielkie Oko Wyspy</b> odeszło"}
    };

    void Start()
    {
        whatNow = transform;
        player = GameObject.FindWithTag("Player");
        playerTransform = GameObject.FindWithTag("Player").transform;
        p_AudioSource = GameObject.FindWithTag("Player").GetComponent<AudioSource>();
        // Lifetime grows with the day count: on day 5 the eye lasts 6 × 5 = 30 seconds.
        timer = 6 * GameObject.Find("_World").GetComponent<World>().day;

        //Zapobiega upadkowi wroga.
        if(GetComponent<Rigidbody>())
        {
            GetComponent<Rigidbody>().freezeRotation = true;
        }
        // A stored Lang of 0 keeps the inspector value; any other stored value is used as the row
        // index into names.
        if (PlayerPrefs.GetInt("Lang") != 0) { lang = PlayerPrefs.GetInt("Lang");}
    }

    void Update()                           //Użycie Update()
    {

        // The target keeps the eye's own height, so movement and turning stay horizontal.
        playerPosition = new Vector3(playerTransform.position.x, whatNow.position.y, playerTransform.position.z);
        // Distance uses the player's real height, unlike playerPosition, so a height gap also
        // counts toward range.
        float distanceToPlayer = Vector3.Distance(whatNow.position, playerTransform.position);

        lookAtPlayer = false;

        if(gameObject.activeSelf)
        {
             isAlive = true;
           
            if(timer <= 0)
            {
               timer = 0;
               isAlive = false;
               Destroy(gameObject);
               GameObject.Find("_Player").GetComponent<PlayerInfo>().updateInfo(string.Format("{0}",names[lang,0]), 10.0f);
            }
            else timer -= Time.deltaTime;
        }
        else
        {
            isAlive = false;
        }

        // Between distance (exclusive) and rangeOfEyesight it chases at speed units per second; at
        // distance or closer it strikes.
        if (distanceToPlayer <= rangeOfEyesight && distanceToPlayer > distance)
        {
            lookAtPlayer = true;
      
            //Użycie Vector3.MoveTowards(start,end,speed)
            whatNow.position = Vector3.MoveTowards(whatNow.position, playerPosition, speed * Time.deltaTime);
        }
        else if (distanceToPlayer <= distance)
        {
            //Użycie innego typu lookAtPlayer.
            lookAtPlayer = true;
            player.GetComponent<PlayerStats>().hurt02.SetActive(true);
            GameObject.Find("_World").GetComponentInChildren<TimeOfDay>().darkness03.SetActive(true);
            // Sets the TimeOfDay object's z angle to 180, the edge where its night half begins.
            GameObject.Find("_World").GetComponentInChildren<TimeOfDay>().transform.localEulerAngles = new Vector3(0,0,180);
            player.GetComponent<PlayerStats>().health -= 60;
            player.GetComponent<PlayerStats>().hunger -= 40;
            player.GetComponent<PlayerStats>().sanity -= 50;
            // The meat reward uses integer division: days 1–9 give 0 and day 25 gives 2.
            player.GetComponent<Inventory>().monsterMeat += GameObject.Find("_World").GetComponent<World>().day / 10;
            if(PlayerPrefs.GetInt("Vibrate") == 1){Handheld.Vibrate();}
            p_AudioSource.clip = thunder;
            p_AudioSource.pitch = 1;
            p_AudioSource.Play();
            // Destroy takes effect after this frame's updates, so patrzNaMnie below still runs
            // once.
            Destroy(gameObject);
        }
        patrzNaMnie();   
    }

    void patrzNaMnie()
    {
        // Slerp covers a deltaTime × 6 fraction of the remaining angle each frame, so turning
        // eases in rather than snapping.
        if (smoothRotation && lookAtPlayer)
        {
            Quaternion rotation = Quaternion.LookRotation(playerPosition - whatNow.position);
            whatNow.rotation = Quaternion.Slerp(whatNow.rotation, rotation, Time.deltaTime * speedRotation);
        }
        else if (!smoothRotation && lookAtPlayer)
        {
            transform.LookAt(playerPosition);
        }
    }
}
