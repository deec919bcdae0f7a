/*
 * Stops the player from sinking more than 0.4 units below the water object's height, flags
 * swimming, and clears the hand slot while in water.
 */
using UnityEngine;

public class Swimming : MonoBehaviour
{
    public GameObject player;
	public GameObject water;
    public bool isSwimming;

    void Start() //metoda ruszajaca przed wykonaniem update'a
    {
        player = gameObject;
        water = GameObject.Find("Water");
    }

    void Update()
    {
        if(player.transform.position.y <= water.transform.position.y - 0.4f)
        {
            isSwimming = true;
			// Any hand value except 5 is reset to 0 while swimming.
			if(GetComponent<Equipment>().hand != 5){ GetComponent<Equipment>().hand = 0;}
			player.transform.position = new Vector3 (player.transform.position.x, water.transform.position.y - 0.4f, player.transform.position.z);
        }else{isSwimming = false;}
    }
}
