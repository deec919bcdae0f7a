/*
 * Tracks the player's health, hunger, sanity and karma, drains them on timers in Update, and shows
 * the hurt, low-sanity and death overlays based on their values. Each frame it reads the day from
 * World and checks for nearby light. It then either runs the death sequence, which also clears
 * every PlayerPrefs key, or clamps the stats, applies the drains and sets the overlays. Last, it
 * rebuilds the status line from the label table picked by lang.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerStats : MonoBehaviour 
{
	//GameObject
	public GameObject sanityImage;
	public GameObject hurt01;
	public GameObject hurt02;
	public GameObject death;
	public GameObject statsText;
	public GameObject world;

	//Variables
	[Range(0, 100)] public int health = 100;
	[Range(0, 100)] public int hunger = 100;
	[Range(0, 100)] public int sanity = 100;
	[Range(0, 100)] public int karma = 100;
	public bool inLight;
	public int lang; //0 = en, 1 = pl
	/// <summary>
	/// The row is the lang value, so lang must be 0 or 1. Columns: the death phrase, the singular
	/// and plural day words, then the labels for day, the three stats and the eye countdown.
	/// </summary>
	string[,] names = new string[,]
	{
        {"You have survived", "day", "days", "DAY", "Health", "Hunger", "Sanity", "THE EYE"},
        {"Przetrwałeś", "dzień", "dni", "DZIEŃ", "Zdrowie", "Głód", "Psychika", "WIELKIE OKO"}
	};

	/// <summary>
	/// Each timer advances at 0.9 times real time, so a threshold of 7 takes about 7.8 seconds.
	/// </summary>
	[HideInInspector] public float timerHealth;
	[HideInInspector] public float timerHunger;
	[HideInInspector] public float timerSanity;

	//Start
	void Start () 
	{
		sanityImage.gameObject.SetActive(false);
		hurt01.gameObject.SetActive(false);
		hurt02.gameObject.SetActive(false);

		// A stored 0 can't be told apart from a missing key, so for English the inspector value of
		// lang is kept.
		if(PlayerPrefs.GetInt("Lang") != 0)
		{
			lang = PlayerPrefs.GetInt("Lang");  
		}
	}

	//Update
	void Update () 
	{
		int world_day = world.GetComponent<World>().day;

		// Reset every frame so that leaving the light clears it; any collider tagged Light within
		// 0.5 units sets it again.
		inLight = false; //Campfire, StandingTorch
		foreach(Collider fire in Physics.OverlapSphere(transform.position, 0.5f)){if(fire.gameObject.tag == "Light"){inLight = true;}}

		// While dead, this branch repeats every frame until the scene changes.
		if(health <= 0) //Player Death
		{
			death.gameObject.SetActive(true);
			death.transform.GetChild(0).gameObject.SetActive(true); //DeathText
			death.transform.GetChild(1).gameObject.SetActive(true); //DaysText
			death.transform.GetChild(2).gameObject.SetActive(true); //MainMenuButton
			// Siblings are hidden by child index, so reordering the canvas children changes what
			// each line hides.
			death.transform.parent.GetChild(0).gameObject.SetActive(false); //Sun
			death.transform.parent.GetChild(1).gameObject.SetActive(false); //Wood
			death.transform.parent.GetChild(2).gameObject.SetActive(false); //Torch
			death.transform.parent.GetChild(3).gameObject.SetActive(false); //ActionBar
			death.transform.parent.GetChild(4).gameObject.SetActive(false); //Buttons2
			death.transform.parent.GetChild(5).gameObject.SetActive(false); //CloseInventoryButton
			death.transform.parent.GetChild(6).gameObject.SetActive(false); //FirstAidKitButton
			death.transform.parent.GetChild(7).gameObject.SetActive(false); //EquipmentButton
			death.transform.parent.GetChild(8).gameObject.SetActive(false); //Equipment
			death.transform.parent.GetChild(9).gameObject.SetActive(false); //Buttons
			death.transform.parent.GetChild(10).gameObject.SetActive(false); //CraftButton
			death.transform.parent.GetChild(11).gameObject.SetActive(false); //CraftWindow
			death.transform.parent.GetChild(12).gameObject.SetActive(false); //Inventory
			death.transform.parent.GetChild(13).gameObject.SetActive(false); //InventoryButton
			death.transform.parent.GetChild(14).gameObject.SetActive(false); //InventoryItemButton
			death.transform.parent.GetChild(15).gameObject.SetActive(false); //PlayerInfo
			death.transform.parent.GetChild(16).gameObject.SetActive(false); //FirstAidKit

			// With lang 0 on day 3 this reads "You have survived <b>3</b> days"; day 1 uses the
			// singular.
			if(world_day > 1)
			{
				death.transform.GetChild(1).gameObject.GetComponent<Text>().text = 
				(names[lang, 0] + " <b>" + world_day + "</b> " + names[lang, 2]);
			}
			else
			{
				death.transform.GetChild(1).gameObject.GetComponent<Text>().text = 
				(names[lang, 0] + " <b>" + world_day + "</b> " + names[lang, 1]);
			}

			// Also removes Saved and Lang, so the language falls back to the inspector value on
			// the next Start.
			PlayerPrefs.DeleteAll();
		}
		else
		{
			death.gameObject.SetActive(false);
			death.transform.GetChild(0).gameObject.SetActive(false); //DeathText
			death.transform.GetChild(1).gameObject.SetActive(false); //DaysText
			death.transform.GetChild(2).gameObject.SetActive(false); //MainMenuButton

			if(health > 100){health = 100;} //Max
			if(health <= 0){health = 0;} //Min
			if(hunger > 100){hunger = 100;} //Max
			if(hunger <= 0){hunger = 0;} //Min
			if(sanity > 100){sanity = 100;} //Max
			if(sanity <= 0){sanity = 0;} //Min
			if(karma > 100){karma = 100;} //Max
			if(karma <= 0){karma = 0;} //Min

			// Bands drop hunger one point every 7, 6, 5, 3 or 2 timer units as it falls. They
			// share timerHunger, and each drop resets it to 0, so crossing into the next band in
			// the same frame can't cause a second drop.
			if(hunger >= 90 && hunger <= 100)
			{
				if(timerHunger >= 7) //7s
				{
					timerHunger = 0;
					hunger -= 1;
				}
				else
				{
					timerHunger += (Time.deltaTime * 0.9f);
				}
			}
			if(hunger < 90 && hunger >= 60)
			{
				if(timerHunger >= 6) //6s
				{
					timerHunger = 0;
					hunger -= 1;
				}
				else
				{
					timerHunger += (Time.deltaTime * 0.9f);
				}
			}
			if(hunger < 60 && hunger >= 20)
			{
				if(timerHunger >= 5) //5s
				{
					timerHunger = 0;
					hunger -= 1;
				}
				else
				{
					timerHunger += (Time.deltaTime * 0.9f);
				}
			}
			// Below 20, health also drains: one point per 10 units here, per 5 below 10.
			if(hunger < 20 && hunger >= 10)
			{
				if(timerHunger >= 3) //3s
				{
					timerHunger = 0;
					hunger -= 1;
				}
				else
				{
					timerHunger += (Time.deltaTime * 0.9f);
				}
				if(timerHealth >= 10) //10s
				{
					timerHealth = 0;
					health -= 1;
				}
				else
				{
					timerHealth += (Time.deltaTime * 0.9f);
				}
			}
			if(hunger < 10 && hunger > 0)
			{
				if(timerHunger >= 2) //2s
				{
					timerHunger = 0;
					hunger -= 1;
				}
				else
				{
					timerHunger += (Time.deltaTime * 0.9f);
				}
				if(timerHealth >= 5) //5s
				{
					timerHealth = 0;
					health -= 1;
				}
				else
				{
					timerHealth += (Time.deltaTime * 0.9f);
				}
			}
			// Two health per unit, so 100 health lasts 50 drops, roughly 56 seconds.
			if(hunger == 0)
			{
				if(timerHealth >= 1) //1s
				{
					timerHealth = 0;
					health -= 2;
				}
				else
				{
					timerHealth += (Time.deltaTime * 0.9f);
				}
			}

			// One point per 15 units, about 16.7 seconds, unless the Equipment head value is 1.
			if(sanity <= 100 && sanity > 0 && GetComponent<Equipment>().head != 1)
			{
				if(timerSanity >= 15) //15s
				{
					timerSanity = 0;
					sanity -= 1;
				}
				else
				{
					timerSanity += (Time.deltaTime * 0.9f);
				}
			}

			// The hurt overlays cover health 21–60 and 1–20, so at most one shows.
			if(health <= 60 && health > 20)
			{
				hurt01.gameObject.SetActive(true);
			}
			else
			{
				hurt01.gameObject.SetActive(false);
			}
			if(health <= 20 && health > 0)
			{
				hurt02.gameObject.SetActive(true);
			}
			else
			{
				hurt02.gameObject.SetActive(false);
			}
			if(sanity <= 20)
			{
				sanityImage.gameObject.SetActive(true);
			}
			else
			{
				sanityImage.gameObject.SetActive(false);
			}
		}

		// Adds the Eye's TheEyeOfTheIslandAI timer in red with one decimal, e.g. "12.5s".
		if(GameObject.FindGameObjectWithTag("Eye") != null)
		{
			statsText.GetComponent<Text>().text = ("<b>" + names[lang, 3] + ":</b> " + world_day + 
				" | <b>" + names[lang, 4] + ":</b> " + health + "%" + " | <b>" + names[lang, 5] + ":</b> " + 
				hunger + "%" + " | <b>" + names[lang, 6] + ":</b> " + sanity + "%" + " | <b><color=red>" + 
				names[lang, 7] + ":</color></b> " + GameObject.FindGameObjectWithTag("Eye").GetComponent<TheEyeOfTheIslandAI>().timer.ToString("0.0") + "s");
		}
		else
		{
			statsText.GetComponent<Text>().text = ("<b>" + names[lang, 3] + ":</b> " + world_day + 
				" | <b>" + names[lang, 4] + ":</b> " + health + "%" + " | <b>" + names[lang, 5] + ":</b> " + 
				hunger + "%" + " | <b>" + names[lang, 6] + ":</b> " + sanity + "%");
		}
	}

	//Buttons
	public void mainMenu()
	{
		SceneManager.LoadScene("MainMenu");
	}
}
