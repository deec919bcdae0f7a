/*
 * Spawns up to three rabbits at a fixed point while partOfDay is 1. At any other time it resets
 * the count and destroys one object tagged Rabbit_Clone per frame.
 */
using UnityEngine;

public class World : MonoBehaviour
{
    public int rabbits;
    public GameObject rabbit;
    public int day = 1;
    public int partOfDay = 1;

    void Update()
    {
        if(partOfDay == 1)
        {
            if (rabbits >= 0 && rabbits < 3)
            {
                Instantiate(rabbit, new Vector3(-220f, 25f, 270f), Quaternion.identity);
                rabbits++;
            }
        }
        else
        {
            rabbits = 0;
            Destroy(GameObject.FindGameObjectWithTag("Rabbit_Clone"));
        }
    }
}
