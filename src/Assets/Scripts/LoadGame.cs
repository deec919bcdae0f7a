/*
 * Restores a saved game from PlayerPrefs when the player object starts, but only if the integer
 * key "Load" is 1. Start sets up the player and world references. Loading then copies stored
 * values into the player's Inventory, PlayerStats and Equipment components, moves the player, and
 * sets the world's day and sun rotation. It also re-creates placed campfires, saplings and
 * standing torches from indexed position keys. Keys that were never written read back as 0, so
 * missing data gives zero counts and a position at the origin rather than an error. The Load flag
 * is cleared after one restore.
 */
using UnityEngine;

/// <summary>
/// Must sit on the player object, because Start treats its own GameObject as the player and Loading
/// reads Inventory, PlayerStats and Equipment from it.
/// </summary>
public class LoadGame : MonoBehaviour {

	/// <summary>
	/// Overwritten in Start with this component's own GameObject, so any Inspector value is
	/// ignored.
	/// </summary>
	public GameObject player;
	/// <summary>
	/// Replaced in Start by a lookup by name; Loading needs this object to carry a World component
	/// and at least one child.
	/// </summary>
	public GameObject world;
	/// <summary>
	/// Prefab cloned once per saved campfire; this prefab, sapling and standingTorch must be
	/// assigned before Loading reaches a loop with a nonzero count.
	/// </summary>
	public GameObject campfire;
	public GameObject sapling;
	public GameObject standingTorch;
	/// <summary>
	/// Parent for re-created structures: its children at index 0, 1 and 2 receive campfires,
	/// saplings and standing torches, so that child order has to be kept.
	/// </summary>
	public GameObject islandStructures;

	void Start (){

		player = gameObject;
		// GameObject.Find returns null if no active object has this exact name, and Loading would
		// then throw at the world section after inventory and stats were already restored.
		world = GameObject.Find("_World");

		// GetInt yields 0 when the key was never set, so a fresh install never triggers a restore.
		if(PlayerPrefs.GetInt("Load") == 1){

			Loading();

			// Cleared after restoring, so the next Start, for example on a scene reload, does not
			// apply the save again unless the flag is set back to 1.
			PlayerPrefs.SetInt("Load", 0);
		}

	}

	/// <summary>
	/// Public, so it can be called directly. It neither checks nor resets the Load flag, and each
	/// call spawns another full set of structures on top of any already present.
	/// </summary>
	public void Loading (){

	// INVENTORY ------------
		
	// OBJECT :: Inventory

		player.transform.position = new Vector3(PlayerPrefs.GetFloat("PlayerPosX"), PlayerPrefs.GetFloat("PlayerPosY"), PlayerPrefs.GetFloat("PlayerPosZ"));

			// ------ CONSUMABLES ----------+

			// SEEDS
			player.GetComponent<Inventory>().seeds = PlayerPrefs.GetInt("Seeds");
			// Each consumable is restored as a pair: the count, plus an HP value read from a key
			// with the same name and an "HP" suffix.
			player.GetComponent<Inventory>().seedsHP = PlayerPrefs.GetInt("SeedsHP");

			// TOASTED SEEDS
			player.GetComponent<Inventory>().toastedSeeds = PlayerPrefs.GetInt("ToastedSeeds");
			player.GetComponent<Inventory>().toastedSeedsHP = PlayerPrefs.GetInt("ToastedSeedsHP");

			// BERRIES
			player.GetComponent<Inventory>().berries = PlayerPrefs.GetInt("Berries");
			player.GetComponent<Inventory>().berriesHP = PlayerPrefs.GetInt("BerriesHP");

			// ROASTED BERRIES
			player.GetComponent<Inventory>().roastedBerries = PlayerPrefs.GetInt("RoastedBerries");
			player.GetComponent<Inventory>().roastedBerriesHP = PlayerPrefs.GetInt("RoastedBerriesHP");

			// CARROT
			player.GetComponent<Inventory>().carrot = PlayerPrefs.GetInt("Carrot");
			player.GetComponent<Inventory>().carrotHP = PlayerPrefs.GetInt("CarrotHP");

			// ROASTED CARROT
			player.GetComponent<Inventory>().roastedCarrot = PlayerPrefs.GetInt("RoastedCarrot");
			player.GetComponent<Inventory>().roastedCarrotHP = PlayerPrefs.GetInt("RoastedCarrotHP");

			// POTATO
			player.GetComponent<Inventory>().potato = PlayerPrefs.GetInt("Potato");
			player.GetComponent<Inventory>().potatoHP = PlayerPrefs.GetInt("PotatoHP");

			// COOKED POTATO
			player.GetComponent<Inventory>().cookedPotato = PlayerPrefs.GetInt("CookedPotato");
			player.GetComponent<Inventory>().cookedPotatoHP = PlayerPrefs.GetInt("CookedPotatoHP");

			// RAW FISH
			player.GetComponent<Inventory>().rawFish = PlayerPrefs.GetInt("RawFish");
			player.GetComponent<Inventory>().rawFishHP = PlayerPrefs.GetInt("RawFishHP");

			// COOKED FISH
			player.GetComponent<Inventory>().cookedFish = PlayerPrefs.GetInt("CookedFish");
			player.GetComponent<Inventory>().cookedFishHP = PlayerPrefs.GetInt("CookedFishHP");

			// RAW RABBIT
			player.GetComponent<Inventory>().rawRabbit = PlayerPrefs.GetInt("RawRabbit");
			player.GetComponent<Inventory>().rawRabbitHP = PlayerPrefs.GetInt("RawRabbitHP");

			// COOKED RABBIT
			player.GetComponent<Inventory>().cookedRabbit = PlayerPrefs.GetInt("CookedRabbit");
			player.GetComponent<Inventory>().cookedRabbitHP = PlayerPrefs.GetInt("CookedRabbitHP");

			// RAW MEAT
			player.GetComponent<Inventory>().rawMeat = PlayerPrefs.GetInt("RawMeat");
			player.GetComponent<Inventory>().rawMeatHP = PlayerPrefs.GetInt("RawMeatHP");

			// COOKED MEAT
			player.GetComponent<Inventory>().cookedMeat = PlayerPrefs.GetInt("CookedMeat");
			player.GetComponent<Inventory>().cookedMeatHP = PlayerPrefs.GetInt("CookedMeatHP");

			// MONSTER MEAT
			player.GetComponent<Inventory>().monsterMeat = PlayerPrefs.GetInt("MonsterMeat");
			player.GetComponent<Inventory>().monsterMeatHP = PlayerPrefs.GetInt("MonsterMeatHP");

			// COOKED MONSTER MEAT
			player.GetComponent<Inventory>().cookedMonsterMeat = PlayerPrefs.GetInt("CookedMonsterMeat");
			player.GetComponent<Inventory>().cookedMonsterMeatHP = PlayerPrefs.GetInt("CookedMonsterMeatHP");

			// ------ EQUIPMENT ------------+

			// ************************
			// STRAW HAT
			player.GetComponent<Inventory>().strawHat = PlayerPrefs.GetInt("StrawHat");
			// Equipment items follow the same count-plus-HP pattern, while the materials and
			// structures further down store only a count.
			player.GetComponent<Inventory>().strawHatHP = PlayerPrefs.GetInt("StrawHatHP");

			// ************************
			// MINER HAT
			player.GetComponent<Inventory>().minerHat = PlayerPrefs.GetInt("MinerHat");
			player.GetComponent<Inventory>().minerHatHP = PlayerPrefs.GetInt("MinerHatHP");

			// ************************
			// HELMET KNIGHT
			player.GetComponent<Inventory>().helmetKnight = PlayerPrefs.GetInt("HelmetKnight");
			player.GetComponent<Inventory>().helmetKnightHP = PlayerPrefs.GetInt("HelmetKnightHP");

			// ************************
			// GRASS SUIT
			player.GetComponent<Inventory>().grassSuit = PlayerPrefs.GetInt("GrassSuit");
			player.GetComponent<Inventory>().grassSuitHP = PlayerPrefs.GetInt("GrassSuitHP");

			// ************************
			// LOG SUIT
			player.GetComponent<Inventory>().logSuit = PlayerPrefs.GetInt("LogSuit");
			player.GetComponent<Inventory>().logSuitHP = PlayerPrefs.GetInt("LogSuitHP");

			// ************************
			// BREASTPLATE
			player.GetComponent<Inventory>().breastplate = PlayerPrefs.GetInt("Breastplate");
			player.GetComponent<Inventory>().breastplateHP = PlayerPrefs.GetInt("BreastplateHP");

			// ------ MATERIALS ------------+

				// LEAVES
				player.GetComponent<Inventory>().leaves = PlayerPrefs.GetInt("Leaves");

				// CUT GRASS
				player.GetComponent<Inventory>().cutGrass = PlayerPrefs.GetInt("CutGrass");

				// TWIGS
				player.GetComponent<Inventory>().twigs = PlayerPrefs.GetInt("Twigs");

				// FLINT
				player.GetComponent<Inventory>().flint = PlayerPrefs.GetInt("Flint");

				// ROCKS
				player.GetComponent<Inventory>().rocks = PlayerPrefs.GetInt("Rocks");

				// GOLD NUGGET
				player.GetComponent<Inventory>().goldNugget = PlayerPrefs.GetInt("GoldNugget");

				// LOG
				player.GetComponent<Inventory>().log = PlayerPrefs.GetInt("Log");

				// STICKS
				player.GetComponent<Inventory>().stick = PlayerPrefs.GetInt("Stick");

				// CLOTH
				player.GetComponent<Inventory>().cloth = PlayerPrefs.GetInt("Cloth");

				// ROPE
				player.GetComponent<Inventory>().rope = PlayerPrefs.GetInt("Rope");

				// BOARDS
				player.GetComponent<Inventory>().boards = PlayerPrefs.GetInt("Boards");

			// ------ STRUCTURES ------------+

				// SAPLING
				player.GetComponent<Inventory>().sapling = PlayerPrefs.GetInt("Sapling");

				// CAMPFIRE
				player.GetComponent<Inventory>().campfire = PlayerPrefs.GetInt("Campfire");

				// STANDING TORCH
				player.GetComponent<Inventory>().standingTorch = PlayerPrefs.GetInt("StandingTorch");
			
				// STRAW ROLL
				player.GetComponent<Inventory>().strawRoll = PlayerPrefs.GetInt("StrawRoll");

				// RABBIT TRAP
				player.GetComponent<Inventory>().rabbitTrap = PlayerPrefs.GetInt("RabbitTrap");

				// BIRD TRAP
				player.GetComponent<Inventory>().birdTrap = PlayerPrefs.GetInt("BirdTrap");

			// ------ WEAPONS ------------+

			// ************************
			// AXE
			player.GetComponent<Inventory>().axe = PlayerPrefs.GetInt("Axe");
			// Weapons again restore an HP value alongside each count.
			player.GetComponent<Inventory>().axeHP = PlayerPrefs.GetInt("AxeHP");

			// ************************
			// MACHETE
			player.GetComponent<Inventory>().machete = PlayerPrefs.GetInt("Machete");
			player.GetComponent<Inventory>().macheteHP = PlayerPrefs.GetInt("MacheteHP");

			// ************************
			// PICKAXE
			player.GetComponent<Inventory>().pickaxe = PlayerPrefs.GetInt("Pickaxe");
			player.GetComponent<Inventory>().pickaxeHP = PlayerPrefs.GetInt("PickaxeHP");

			// ************************
			// HAMMER
			player.GetComponent<Inventory>().hammer = PlayerPrefs.GetInt("Hammer");
			player.GetComponent<Inventory>().hammerHP = PlayerPrefs.GetInt("HammerHP");

			// ************************
			// SPEAR
			player.GetComponent<Inventory>().spear = PlayerPrefs.GetInt("Spear");
			player.GetComponent<Inventory>().spearHP = PlayerPrefs.GetInt("SpearHP");

			// ************************
			// TORCH
			player.GetComponent<Inventory>().torch = PlayerPrefs.GetInt("Torch");
			player.GetComponent<Inventory>().torchHP = PlayerPrefs.GetInt("TorchHP");

	// PLAYER STATS ------------
		
	// OBJECT :: PlayerStats

			// VITAL INDICATORS
			player.GetComponent<PlayerStats>().health = PlayerPrefs.GetInt("Health");
			// A missing key restores the stat as 0, not as a starting value.
			player.GetComponent<PlayerStats>().hunger = PlayerPrefs.GetInt("Hunger");
			player.GetComponent<PlayerStats>().sanity = PlayerPrefs.GetInt("Sanity");
			player.GetComponent<PlayerStats>().karma = PlayerPrefs.GetInt("Karma");


	// PLAYER EQUIPMENT ------------
		
	// OBJECT :: Equipment

			// EQUIPMENT*****
			player.GetComponent<Equipment>().chest = PlayerPrefs.GetInt("Chest");
			// Chest, head and hand are stored as integers, which the Equipment component
			// interprets.
			player.GetComponent<Equipment>().head = PlayerPrefs.GetInt("Head");
			player.GetComponent<Equipment>().hand = PlayerPrefs.GetInt("Hand");

	// WORLD ------------

		world.GetComponent<World>().day = PlayerPrefs.GetInt("Day");

		// Rotate adds SunPosZ degrees about the local Z axis of the world's first child to its
		// existing rotation. The saved angle is therefore reproduced only if that child starts at
		// its scene rotation: for example, a child at 30 degrees with SunPosZ 90 ends at 120.
		world.transform.GetChild(0).gameObject.GetComponent<Transform>().Rotate(new Vector3(0,0,PlayerPrefs.GetFloat("SunPosZ")));

		// OBJECT* :: CAMPFIRES
		for(int campfireNumber = 0; campfireNumber<PlayerPrefs.GetInt("Campfires"); campfireNumber++){

			// Keys are built as prefix, "0", index and axis, so index 3 reads "Campfire03X" and
			// index 12 reads "Campfire012X"; the save side must use the same scheme. The count key
			// is re-read on every loop check, and a count of 0 or a missing key skips the loop.
			Vector3 campfirePos = new Vector3(PlayerPrefs.GetFloat("Campfire0"+campfireNumber+"X"), PlayerPrefs.GetFloat("Campfire0"+campfireNumber+"Y"), PlayerPrefs.GetFloat("Campfire0"+campfireNumber+"Z"));

			// Spawned with no rotation, since only position is stored.
			GameObject createCampfire =  (GameObject)Instantiate(campfire, campfirePos, Quaternion.identity);

			// Campfires are grouped under the first child of islandStructures.
			createCampfire.transform.parent = islandStructures.transform.GetChild(0);

		}

		// OBJECT* :: SAPLINGS
		for(int saplingNumber = 0; saplingNumber<PlayerPrefs.GetInt("Saplings"); saplingNumber++){

			// Same key scheme with the "Sapling0" prefix and the "Saplings" count, e.g. index 2
			// reads "Sapling02X", "Sapling02Y" and "Sapling02Z".
			Vector3 saplingPos = new Vector3(PlayerPrefs.GetFloat("Sapling0"+saplingNumber+"X"), PlayerPrefs.GetFloat("Sapling0"+saplingNumber+"Y"), PlayerPrefs.GetFloat("Sapling0"+saplingNumber+"Z"));

			GameObject createSapling =  (GameObject)Instantiate(sapling, saplingPos, Quaternion.identity);

			// Saplings go under the second child.
			createSapling.transform.parent = islandStructures.transform.GetChild(1);

		}

				// OBJECT* :: STANDING TORCHES
				for(int torchNumber = 0; torchNumber<PlayerPrefs.GetInt("StandingTorches"); torchNumber++){

					// Torches use the "StandingTorch0" prefix and the "StandingTorches" count,
					// e.g. index 0 reads "StandingTorch00X".
					Vector3 torchPos = new Vector3(PlayerPrefs.GetFloat("StandingTorch0"+torchNumber+"X"), PlayerPrefs.GetFloat("StandingTorch0"+torchNumber+"Y"), PlayerPrefs.GetFloat("StandingTorch0"+torchNumber+"Z"));

					GameObject createStandingTorch =  (GameObject)Instantiate(standingTorch, torchPos, Quaternion.identity);

					// GetChild(2) needs islandStructures to have at least three children, or it
					// throws once a torch is present.
					createStandingTorch.transform.parent = islandStructures.transform.GetChild(2);

				}
	}
}
