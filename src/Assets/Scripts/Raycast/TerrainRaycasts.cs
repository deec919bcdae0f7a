using UnityEngine;

// zarzadza celownikiem i wieloma skryptami
public class TerrainRaycasts : MonoBehaviour 
{
    RaycastHit       hit;
    public float     length = 4f;  // dlugosc promienia wysylanego przez obiekt
    public int       whatCan;      // zmienna okresla jaki obiekt znajduje sie na celowniku - 1-drzewo, 2-skala
    public bool      action;       // zmienna otrzymujaca swoj stan od przycisku w panelu touchController
    public int       lang;

    // dane spotkane przez wzrok gracza
    private Trees           tree;     // obiekt zostaje przypisany zmiennej gdy wzrok gracza jest skierowany na niego
    private Rocks           rock;     // obiekt zostaje przypisany zmiennej gdy wzrok gracza jest skierowany na niego
    private Bushes          bush;     // obiekt zostaje przypisany zmiennej gdy wzrok gracza jest skierowany na niego
    private BushesBerries   bushB;    // obiekt zostaje przypisany zmiennej gdy wzrok gracza jest skierowany na niego
    private Rabbits         rabbit;   // obiekt zostaje przypisany zmiennej gdy wzrok gracza jest skierowany na niego

    /// <summary>
    /// Row is the language index (0 English, 1 Polish); the single column is the flint pickup
    /// label.
    /// </summary>
    private string[,] names = new string [2,1] {
        {"flint"},
        {"krzemień"}
    };

    void Start()
    {
        // GetInt returns 0 for a missing key, so lang keeps its default unless a nonzero language
        // was saved.
        if (PlayerPrefs.GetInt("Lang") != 0) { lang = PlayerPrefs.GetInt("Lang");}
    }
 
    /// <summary>
    /// This is not a Unity message, so it runs only when another script calls it. whatCan codes: 1
    /// tree, 2 rock, 3 bush, 4 berry bush, 5 flint, 6 rabbit, 7 torch, 8 campfire. Each object has
    /// one tag, so at most one branch matches per call.
    /// </summary>
    public void lookAt()
    {
        Vector3 forward = transform.TransformDirection(Vector3.forward);
        if (Physics.Raycast (transform.position, forward, out hit, length))
        {   
            // za pomoca tagow raycast umie odczytac z czym sie zetknie (slowo tag odnosi sie do obiektu z ktorym sie zetknal promien)
            if (hit.collider.gameObject.tag == "Tree")  // "odezwij się" - jeżeli jesteś drzewem...
            {
                whatCan = 1;
                // GameObject.Find returns the first active object with that name, so trees need
                // unique names for the hit one to be the one damaged.
                tree = GameObject.Find(hit.collider.gameObject.name).GetComponent<Trees>(); // znajdz drzewo  i przypisz węzeł tree
                if (action)
                {
                    // Each press costs one HP; action is cleared so a single press hits only once.
                    tree.treeHP--;
                    action = false;
                    whatCan = 0;
                }
            }
            if (hit.collider.gameObject.tag == "Rock")  // "odezwij się" - jeżeli jesteś skałą...
            {
                whatCan = 2;
                rock = GameObject.Find(hit.collider.gameObject.name).GetComponent<Rocks>(); // znajdz skałę i przypisz węzeł rock
                if (action)
                {
                    rock.rockHP--;
                    action = false;
                    whatCan = 0;
                }
            }
            if (hit.collider.gameObject.tag == "Bush")  // "odezwij się" - jeżeli jesteś krzakiem...
            {
                whatCan = 3;
                bush = GameObject.Find(hit.collider.gameObject.name).GetComponent<Bushes>(); // znajdz krzak i przypisz węzeł Bushes
                if (action)
                {
                    bush.bushHP--;
                    action = false;
                    whatCan = 0;
                }
            }
            if (hit.collider.gameObject.tag == "BushBerries")  // "odezwij się" - jeżeli jesteś krzakiem z jagodami...
            {
                whatCan = 4;
                bushB = GameObject.Find(hit.collider.gameObject.name).GetComponent<BushesBerries>(); // znajdz krzak i przypisz węzeł BushesBerries
                if (action)
                {
                    bushB.bushHP--;
                    action = false;
                    whatCan = 0;
                }
            }
            if (hit.collider.gameObject.tag == "Flint")  // "odezwij się" - jeżeli jesteś krzemieniem...
            {
                whatCan = 5;
                if (action)
                {
                    // Inventory and PlayerInfo are searched on this object and its parents.
                    GetComponentInParent<Inventory>().flint++;
                    GetComponentInParent<PlayerInfo>().updateInfo(string.Format( "<b>+1</b> {0}",names[lang, 0]),3.0f);
                    // Destroy takes effect at the end of the frame, so the tag checks below still
                    // see the flint collider and none of them match.
                    Destroy(hit.collider.gameObject);
                    action = false;
                    whatCan = 0;
                }
                else
                {
                    action = false;
                }
            }
            if (hit.collider.gameObject.tag == "Rabbit")  // "odezwij się" - jeżeli jesteś królikiem...
            {
                whatCan = 6;
                // Searches the hit collider's object and its parents, so a collider on a child of
                // the rabbit still finds Rabbits.
                rabbit = hit.collider.gameObject.GetComponentInParent<Rabbits>();
                if (action)
                {
                    rabbit.rabbitHP--;
                    action = false;
                    whatCan = 0;
                }
            }
            if (hit.collider.gameObject.tag == "StandingTorch")  // "odezwij się" - jeżeli jesteś pochodnią...
            {
                whatCan = 7;
                if (action)
                {
                    Destroy(hit.collider.gameObject);
                    action = false;
                    whatCan = 0;
                }
            }
            if (hit.collider.gameObject.tag == "Campfire")  // "odezwij się" - jeżeli jesteś ogniskiem...
            {
                whatCan = 8;
                if (action)
                {
                    // The campfire's collider is on a child; destroying the parent removes the
                    // whole campfire.
                    Destroy(hit.collider.transform.parent.gameObject);
                    action = false;
                    whatCan = 0;
                }
            }
        }
    }
}
