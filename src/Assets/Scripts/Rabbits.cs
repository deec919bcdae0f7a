/*
 * Turns a rabbit into loot once rabbitHP, lowered elsewhere, reaches zero: the whole object is
 * destroyed, and the player gains one raw rabbit and a localized notice.
 */
using UnityEngine;

public class Rabbits : MonoBehaviour 
{
	public GameObject rabbit;
	GameObject player;
	public int lang; //0 = en, 1 = pl
	public int rabbitHP = 4;
	string[,] names = new string[,]
	{
        {"raw rabbit"},
        {"surowy królik"}
	};

	//Start
	void Start () 
	{
		rabbit = gameObject.transform.GetChild(0).gameObject;

		player = GameObject.Find("_Player");

		if(PlayerPrefs.GetInt("Lang") != 0)
		{
			lang = PlayerPrefs.GetInt("Lang");  
		}
	}
	
	//Update
	void Update () 
	{
		if(rabbitHP <= 0)
		{
			RabbitDestroy();
		}
	}

	void RabbitDestroy()
	{
		Destroy(rabbit.transform.parent.gameObject);
		player.GetComponent<Inventory>().rawRabbit += 1;
		player.GetComponent<PlayerInfo>().updateInfo("<b>+1</b> " + names[lang, 0], 10);
	}
}
