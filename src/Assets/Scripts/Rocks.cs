/*
 * Breaks a rock once rockHP, lowered elsewhere, reaches zero. It destroys the object, adds random
 * flint, rocks and sometimes a gold nugget to the player's Inventory, and posts a localized
 * summary.
 */
using UnityEngine;

public class Rocks : MonoBehaviour 
{
	public GameObject rock;
	GameObject player;
	int flint;
	int rocks;
	int goldNugget;
	public int lang; //0 = en, 1 = pl
	public int rockHP = 6;
	string[,] names = new string[,]
	{
        {"flint", "rocks", "gold nugget"},
        {"krzemień", "kamienie", "samorodek złota"}
	};

	//Start
	void Start () 
	{
		rock = gameObject;

		rock.GetComponent<Rigidbody>().isKinematic = true;

		player = GameObject.Find("_Player");

		if(PlayerPrefs.GetInt("Lang") != 0)
		{
			lang = PlayerPrefs.GetInt("Lang");  
		}
	}
	
	//Update
	void Update () 
	{
		if(rockHP <= 0)
		{
			rock.GetComponent<Rigidbody>().isKinematic = false;
			RockDestroy();
		}
	}

	void RockDestroy()
	{
		Destroy(rock);
		// Integer Range excludes its maximum: 1–2 flint and 3–5 rocks.
		flint = Random.Range(1, 3);
		rocks = Random.Range(3, 6);
		// Gives -30 to 1, so a nugget comes in 1 of 32 breaks; otherwise it is set to 0 and the
		// notice shows "+0".
		goldNugget = Random.Range(-30, 2);
		player.GetComponent<Inventory>().flint += flint;
		player.GetComponent<Inventory>().rocks += rocks;
		if(goldNugget > 0)
		{
			player.GetComponent<Inventory>().goldNugget += goldNugget;
		}
		else
		{
			goldNugget = 0;
		}
		player.GetComponent<PlayerInfo>().updateInfo("<b>+" + flint + "</b> " + names[lang, 0] + ", <b>+" + 
			rocks + "</b> " + names[lang, 1] + ", <b>+" + goldNugget + "</b> " + names[lang, 2], 10);
	}
}
