/*
 * Writes a snapshot of the game to PlayerPrefs when Saving is called. It stores the player's
 * position, every Inventory count with the HP of wearables, food and tools, the PlayerStats
 * values, the Equipment slots, the world day and sun angle. It also stores the positions of every
 * campfire, sapling and standing torch placed under the island. Start binds player to this object
 * and finds _World by name, so Inventory, PlayerStats and Equipment must sit on the same object as
 * this script, and Saving must not run before Start. Keys are fixed strings, apart from one
 * numbered set per placed object.
 */
using UnityEngine;

public class SaveGame : MonoBehaviour 
{
	public GameObject player;
	public GameObject world;

	//Start
	void Start () 
	{
		// Overwrites any inspector value, so this script must sit on the player object itself.
		player = gameObject;
		// Looked up by name once; renaming the world object leaves this null, and Saving then
		// fails at the Day line.
		world = GameObject.Find("_World");
	}

	/// <summary>
	/// Each key is written separately with no batching, so a run that fails partway leaves a mix of
	/// new and old values.
	/// </summary>
	public void Saving()
	{
		//Save Object Position
		PlayerPrefs.SetInt ("Saved", 1);
		// Saved is set to 1 just before this, so the flag is written even if a later line fails;
		// position is stored as three separate floats.
		PlayerPrefs.SetFloat ("PlayerPosX", player.GetComponent<Transform>().position.x);
		PlayerPrefs.SetFloat ("PlayerPosY", player.GetComponent<Transform>().position.y);
		PlayerPrefs.SetFloat ("PlayerPosZ", player.GetComponent<Transform>().position.z);
		//Save Inventory
		PlayerPrefs.SetInt ("Seeds", player.GetComponent<Inventory>().seeds);
		// Food, wearables and tools are saved as a count plus an HP key holding that item's
		// durability or freshness value from Inventory.
		PlayerPrefs.SetInt ("SeedsHP", player.GetComponent<Inventory>().seedsHP);
		PlayerPrefs.SetInt ("ToastedSeeds", player.GetComponent<Inventory>().toastedSeeds);
		PlayerPrefs.SetInt ("ToastedSeedsHP", player.GetComponent<Inventory>().toastedSeedsHP);
		PlayerPrefs.SetInt ("Berries", player.GetComponent<Inventory>().berries);
		PlayerPrefs.SetInt ("BerriesHP", player.GetComponent<Inventory>().berriesHP);
		PlayerPrefs.SetInt ("RoastedBerries", player.GetComponent<Inventory>().roastedBerries);
		PlayerPrefs.SetInt ("RoastedBerriesHP", player.GetComponent<Inventory>().roastedBerriesHP);
		PlayerPrefs.SetInt ("Carrot", player.GetComponent<Inventory>().carrot);
		PlayerPrefs.SetInt ("CarrotHP", player.GetComponent<Inventory>().carrotHP);
		PlayerPrefs.SetInt ("RoastedCarrot", player.GetComponent<Inventory>().roastedCarrot);
		PlayerPrefs.SetInt ("RoastedCarrotHP", player.GetComponent<Inventory>().roastedCarrotHP);
		PlayerPrefs.SetInt ("Potato", player.GetComponent<Inventory>().potato);
		PlayerPrefs.SetInt ("PotatoHP", player.GetComponent<Inventory>().potatoHP);
		PlayerPrefs.SetInt ("CookedPotato", player.GetComponent<Inventory>().cookedPotato);
		PlayerPrefs.SetInt ("CookedPotatoHP", player.GetComponent<Inventory>().cookedPotatoHP);
		PlayerPrefs.SetInt ("RawFish", player.GetComponent<Inventory>().rawFish);
		PlayerPrefs.SetInt ("RawFishHP", player.GetComponent<Inventory>().rawFishHP);
		PlayerPrefs.SetInt ("CookedFish", player.GetComponent<Inventory>().cookedFish);
		PlayerPrefs.SetInt ("CookedFishHP", player.GetComponent<Inventory>().cookedFishHP);
		PlayerPrefs.SetInt ("RawRabbit", player.GetComponent<Inventory>().rawRabbit);
		PlayerPrefs.SetInt ("RawRabbitHP", player.GetComponent<Inventory>().rawRabbitHP);
		PlayerPrefs.SetInt ("CookedRabbit", player.GetComponent<Inventory>().cookedRabbit);
		PlayerPrefs.SetInt ("CookedRabbitHP", player.GetComponent<Inventory>().cookedRabbitHP);
		PlayerPrefs.SetInt ("RawMeat", player.GetComponent<Inventory>().rawMeat);
		PlayerPrefs.SetInt ("RawMeatHP", player.GetComponent<Inventory>().rawMeatHP);
		PlayerPrefs.SetInt ("CookedMeat", player.GetComponent<Inventory>().cookedMeat);
		PlayerPrefs.SetInt ("CookedMeatHP", player.GetComponent<Inventory>().cookedMeatHP);
		PlayerPrefs.SetInt ("MonsterMeat", player.GetComponent<Inventory>().monsterMeat);
		PlayerPrefs.SetInt ("MonsterMeatHP", player.GetComponent<Inventory>().monsterMeatHP);
		PlayerPrefs.SetInt ("CookedMonsterMeat", player.GetComponent<Inventory>().cookedMonsterMeat);
		PlayerPrefs.SetInt ("CookedMonsterMeatHP", player.GetComponent<Inventory>().cookedMonsterMeatHP);
		PlayerPrefs.SetInt ("StrawHat", player.GetComponent<Inventory>().strawHat);
		PlayerPrefs.SetInt ("StrawHatHP", player.GetComponent<Inventory>().strawHatHP);
		PlayerPrefs.SetInt ("MinerHat", player.GetComponent<Inventory>().minerHat);
		PlayerPrefs.SetInt ("MinerHatHP", player.GetComponent<Inventory>().minerHatHP);
		PlayerPrefs.SetInt ("HelmetKnight", player.GetComponent<Inventory>().helmetKnight);
		PlayerPrefs.SetInt ("HelmetKnightHP", player.GetComponent<Inventory>().helmetKnightHP);
		PlayerPrefs.SetInt ("GrassSuit", player.GetComponent<Inventory>().grassSuit);
		PlayerPrefs.SetInt ("GrassSuitHP", player.GetComponent<Inventory>().grassSuitHP);
		PlayerPrefs.SetInt ("LogSuit", player.GetComponent<Inventory>().logSuit);
		PlayerPrefs.SetInt ("LogSuitHP", player.GetComponent<Inventory>().logSuitHP);
		PlayerPrefs.SetInt ("Breastplate", player.GetComponent<Inventory>().breastplate);
		PlayerPrefs.SetInt ("BreastplateHP", player.GetComponent<Inventory>().breastplateHP);
		// Plain materials have no HP counterpart, so only their counts are written.
		PlayerPrefs.SetInt ("Leaves", player.GetComponent<Inventory>().leaves);
		PlayerPrefs.SetInt ("CutGrass", player.GetComponent<Inventory>().cutGrass);
		PlayerPrefs.SetInt ("Twigs", player.GetComponent<Inventory>().twigs);
		PlayerPrefs.SetInt ("Flint", player.GetComponent<Inventory>().flint);
		PlayerPrefs.SetInt ("Rocks", player.GetComponent<Inventory>().rocks);
		PlayerPrefs.SetInt ("GoldNugget", player.GetComponent<Inventory>().goldNugget);
		PlayerPrefs.SetInt ("Log", player.GetComponent<Inventory>().log);
		PlayerPrefs.SetInt ("Stick", player.GetComponent<Inventory>().stick);
		PlayerPrefs.SetInt ("Cloth", player.GetComponent<Inventory>().cloth);
		PlayerPrefs.SetInt ("Rope", player.GetComponent<Inventory>().rope);
		PlayerPrefs.SetInt ("Boards", player.GetComponent<Inventory>().boards);
		// Counts of placeables still held in the inventory; ones already placed in the world are
		// saved by the loops at the end.
		PlayerPrefs.SetInt ("Sapling", player.GetComponent<Inventory>().sapling);
		PlayerPrefs.SetInt ("Campfire", player.GetComponent<Inventory>().campfire);
		PlayerPrefs.SetInt ("StandingTorch", player.GetComponent<Inventory>().standingTorch);
		PlayerPrefs.SetInt ("StrawRoll", player.GetComponent<Inventory>().strawRoll);
		PlayerPrefs.SetInt ("RabbitTrap", player.GetComponent<Inventory>().rabbitTrap);
		PlayerPrefs.SetInt ("BirdTrap", player.GetComponent<Inventory>().birdTrap);
		// Each tool's HP is saved next to its count, so one HP value is kept per tool type, not
		// per item.
		PlayerPrefs.SetInt ("Axe", player.GetComponent<Inventory>().axe);
		PlayerPrefs.SetInt ("AxeHP", player.GetComponent<Inventory>().axeHP);
		PlayerPrefs.SetInt ("Machete", player.GetComponent<Inventory>().machete);
		PlayerPrefs.SetInt ("MacheteHP", player.GetComponent<Inventory>().macheteHP);
		PlayerPrefs.SetInt ("Pickaxe", player.GetComponent<Inventory>().pickaxe);
		PlayerPrefs.SetInt ("PickaxeHP", player.GetComponent<Inventory>().pickaxeHP);
		PlayerPrefs.SetInt ("Hammer", player.GetComponent<Inventory>().hammer);
		PlayerPrefs.SetInt ("HammerHP", player.GetComponent<Inventory>().hammerHP);
		PlayerPrefs.SetInt ("Spear", player.GetComponent<Inventory>().spear);
		PlayerPrefs.SetInt ("SpearHP", player.GetComponent<Inventory>().spearHP);
		PlayerPrefs.SetInt ("Torch", player.GetComponent<Inventory>().torch);
		PlayerPrefs.SetInt ("TorchHP", player.GetComponent<Inventory>().torchHP);
		//Save Stats
		PlayerPrefs.SetInt ("Health", player.GetComponent<PlayerStats>().health);
		// Stats are written after the clamping done each frame in PlayerStats, so they fall in
		// 0–100 unless Saving runs on a frame where health has dropped to zero or below.
		PlayerPrefs.SetInt ("Hunger", player.GetComponent<PlayerStats>().hunger);
		PlayerPrefs.SetInt ("Sanity", player.GetComponent<PlayerStats>().sanity);
		PlayerPrefs.SetInt ("Karma", player.GetComponent<PlayerStats>().karma);
		//Save Equipment
		PlayerPrefs.SetInt ("Chest", player.GetComponent<Equipment>().chest);
		// Slot values are saved as the raw integers Equipment holds; their meaning comes from
		// Equipment.
		PlayerPrefs.SetInt ("Head", player.GetComponent<Equipment>().head);
		PlayerPrefs.SetInt ("Hand", player.GetComponent<Equipment>().hand);
		//Save World
		PlayerPrefs.SetInt ("Day", world.GetComponent<World>().day);
		// Only the z Euler angle of the world's first child is stored; x and y are not saved.
		PlayerPrefs.SetFloat ("SunPosZ", world.transform.GetChild(0).GetComponent<Transform>().rotation.eulerAngles.z);
		// The third child of _Island groups placed objects: child 0 holds campfires, 1 saplings
		// and 2 standing torches. Each group's child count is written before the positions, so a
		// reader knows how many numbered keys to read.
		PlayerPrefs.SetInt ("Campfires", GameObject.Find("_Island").transform.GetChild(2).GetChild(0).childCount);
		// _Island is looked up again by name on every pass and every axis, so the hierarchy must
		// not change during the loop.
		for(int i = 0; i < GameObject.Find("_Island").transform.GetChild(2).GetChild(0).childCount; i++)
		{
			// Keys join the prefix, the index and the axis: campfire 3 gives "Campfire03X", and
			// campfire 12 gives "Campfire012X".
			PlayerPrefs.SetFloat ("Campfire0" + i + "X", GameObject.Find("_Island").transform.GetChild(2).GetChild(0).GetChild(i).GetComponent<Transform>().position.x);
			PlayerPrefs.SetFloat ("Campfire0" + i + "Y", GameObject.Find("_Island").transform.GetChild(2).GetChild(0).GetChild(i).GetComponent<Transform>().position.y);
			PlayerPrefs.SetFloat ("Campfire0" + i + "Z", GameObject.Find("_Island").transform.GetChild(2).GetChild(0).GetChild(i).GetComponent<Transform>().position.z);
		}
		// Saplings use the same layout under the second group, with keys such as "Sapling05Y".
		// Only positions are written, not any other per-object values.
		PlayerPrefs.SetInt ("Saplings", GameObject.Find("_Island").transform.GetChild(2).GetChild(1).childCount);
		for(int j = 0; j < GameObject.Find("_Island").transform.GetChild(2).GetChild(1).childCount; j++)
		{
			PlayerPrefs.SetFloat ("Sapling0" + j + "X", GameObject.Find("_Island").transform.GetChild(2).GetChild(1).GetChild(j).GetComponent<Transform>().position.x);
			PlayerPrefs.SetFloat ("Sapling0" + j + "Y", GameObject.Find("_Island").transform.GetChild(2).GetChild(1).GetChild(j).GetComponent<Transform>().position.y);
			PlayerPrefs.SetFloat ("Sapling0" + j + "Z", GameObject.Find("_Island").transform.GetChild(2).GetChild(1).GetChild(j).GetComponent<Transform>().position.z);
		}
		// Standing torches use the third group. A save with fewer objects than before leaves the
		// higher-numbered keys from the earlier save in place, and only the count written here
		// marks which ones are current.
		PlayerPrefs.SetInt ("StandingTorches", GameObject.Find("_Island").transform.GetChild(2).GetChild(2).childCount);
		for(int k = 0; k < GameObject.Find("_Island").transform.GetChild(2).GetChild(2).childCount; k++)
		{
			PlayerPrefs.SetFloat ("StandingTorch0" + k + "X", GameObject.Find("_Island").transform.GetChild(2).GetChild(2).GetChild(k).GetComponent<Transform>().position.x);
			PlayerPrefs.SetFloat ("StandingTorch0" + k + "Y", GameObject.Find("_Island").transform.GetChild(2).GetChild(2).GetChild(k).GetComponent<Transform>().position.y);
			PlayerPrefs.SetFloat ("StandingTorch0" + k + "Z", GameObject.Find("_Island").transform.GetChild(2).GetChild(2).GetChild(k).GetComponent<Transform>().position.z);
		}
	}
}
