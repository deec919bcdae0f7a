/*
 * Burns down a torch's fuel over time and keeps its first child and that child's first child
 * visible only while fuel remains.
 */
using UnityEngine;

// kontroluje zachowanie pochodni zamontowanej na pylonie
public class StandingTorch : MonoBehaviour
{
    public GameObject standingTorch;
    [HideInInspector] public float timerStandingTorch = 0f; // zmienna poboczna

    //ilosc paliwa
    public int standingTorchHP = 100;

    void Start()
    {
        standingTorch = gameObject;
    }

    void Update()
    {
        // The fuel field is public, so it is clamped to 100 every frame before any burning.
        if(standingTorchHP > 100) // ograniczenie danej wartosci "fuel", tak aby nie wykraczac poza logike gry
        {
            standingTorchHP = 100;
        }

        if(standingTorchHP > 0)
        {
            // The timer grows by 0.9 per second, so one fuel point burns every 11/0.9 ≈ 12.2 s and
            // a full torch lasts about 20 minutes.
            if(timerStandingTorch >= 11f)
            {
                timerStandingTorch = 0f;
                standingTorchHP--;
            }
            else
            {
                timerStandingTorch += Time.deltaTime * 0.9f;
            }
            // Both child 0 and its own child 0 are toggled, so the torch hierarchy must have at
            // least that depth.
            standingTorch.transform.GetChild(0).gameObject.SetActive(true);
            standingTorch.transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            standingTorch.transform.GetChild(0).gameObject.SetActive(false);
            standingTorch.transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
        } 
    }
}
