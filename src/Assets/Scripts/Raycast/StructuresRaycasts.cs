using UnityEngine;

// zarzadza celownikiem roznych metod dzialajacych na budowle
public class StructuresRaycasts : MonoBehaviour 
{
    RaycastHit       hit;
    public float     length = 2f;  // dlugosc promienia wysylanego przez obiekt
    public int       whatCan;      // zmienna okresla jaki obiekt znajduje sie na celowniku - 1-pochodnia
    public bool      action;       // zmienna otrzymujaca swoj stan od przycisku w panelu touchController
    public int       value;        // ilosc paliwa dodawana do pochodni

    // dane na temat postawionej pochodni
    private StandingTorch standingTorch;
 
    /// <summary>
    /// Casts each frame along the forward axis, up to length units. When a standing torch is hit
    /// and action is set, its HP grows by value once.
    /// </summary>
    void Update()
    {
        Vector3 forward = transform.TransformDirection(Vector3.forward);
        if (Physics.Raycast (transform.position, forward, out hit, length))
        {   
            // za pomoca tagow raycast umie odczytac z czym sie zetknie (slowo tag odnosi sie do obiektu z ktorym sie zetknal promien)
            if (hit.collider.gameObject.tag == "StandingTorch")
            {
                whatCan = 1;
                standingTorch = hit.collider.gameObject.GetComponent<StandingTorch>();
                if (action)
                {
                    standingTorch.standingTorchHP = standingTorch.standingTorchHP + value;
                    // Clearing action makes one button press refuel only once.
                    action = false;
                    whatCan = 0;
                }
            }
        }
    }

	/// <summary>
	/// Sets the fuel per action; for example, fuel(5) makes the next refuel add 5 HP.
	/// </summary>
	public void fuel(int type)
    {
        value = type;
    }
}
