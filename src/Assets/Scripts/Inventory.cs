/*
 * Tracks how many of each item the player holds, plus a 0 to 100 HP value for consumables,
 * equipment and weapons, all shown as Inspector sliders whose ranges bound the values set in the
 * editor. Each frame, Update checks every consumable stack in a fixed order, from seeds through
 * cooked monster meat. It ages each non-empty stack by lowering its HP, empties a stack whose HP
 * reaches zero, and sets the HP of an empty stack back to 100. All consumables share the single
 * timerItem clock, so their aging is linked rather than independent.
 */
using UnityEngine;

public class Inventory : MonoBehaviour {

	//**** CONSUMABLES ****

	[Header("CONSUMABLES")]

	[Range(0F, 60F)]
	public int seeds;
	/// <summary>
	/// Each consumable count is followed by its HP field. That HP covers the whole stack, not each
	/// unit, and Update lowers it by one point per tick.
	/// </summary>
	[Range(0F, 100F)]
	public int seedsHP = 100;
	[Range(0F, 60F)]
	public int toastedSeeds;
	[Range(0F, 100F)]
	public int toastedSeedsHP = 100;
	[Range(0F, 30F)]
	public int berries;
	[Range(0F, 100F)]
	public int berriesHP = 100;
	[Range(0F, 30F)]
	public int roastedBerries;
	[Range(0F, 100F)]
	public int roastedBerriesHP = 100;
	[Range(0F, 20F)]
	public int carrot;
	[Range(0F, 100F)]
	public int carrotHP = 100;
	[Range(0F, 20F)]
	public int roastedCarrot;
	[Range(0F, 100F)]
	public int roastedCarrotHP = 100;
	[Range(0F, 20F)]
	public int potato;
	[Range(0F, 100F)]
	public int potatoHP = 100;
	[Range(0F, 20F)]
	public int cookedPotato;
	[Range(0F, 100F)]
	public int cookedPotatoHP = 100;
	[Range(0F, 10F)]
	public int rawFish;
	[Range(0F, 100F)]
	public int rawFishHP = 100;
	[Range(0F, 10F)]
	public int cookedFish;
	[Range(0F, 100F)]
	public int cookedFishHP = 100;
	[Range(0F, 5F)]
	public int rawRabbit;
	[Range(0F, 100F)]
	public int rawRabbitHP = 100;
	[Range(0F, 5F)]
	public int cookedRabbit;
	[Range(0F, 100F)]
	public int cookedRabbitHP = 100;
	[Range(0F, 15F)]
	public int rawMeat;
	[Range(0F, 100F)]
	public int rawMeatHP = 100;
	[Range(0F, 15F)]
	public int cookedMeat;
	[Range(0F, 100F)]
	public int cookedMeatHP = 100;
	[Range(0F, 15F)]
	public int monsterMeat;
	[Range(0F, 100F)]
	public int monsterMeatHP = 100;
	[Range(0F, 15F)]
	public int cookedMonsterMeat;
	[Range(0F, 100F)]
	public int cookedMonsterMeatHP = 100;

	//**** EQUIPMENT ****

	[Range(0F, 1F)]
	[Header("EQUIPMENT")]
	public int strawHat;
	/// <summary>
	/// Equipment and weapon HP fields start at 100, but nothing in this class lowers them; Update
	/// ages only consumable HP.
	/// </summary>
	[Range(0F, 100F)]
	public int strawHatHP = 100;
	[Range(0F, 1F)]
	public int minerHat;
	[Range(0F, 100F)]
	public int minerHatHP = 100;
	[Range(0F, 1F)]
	public int helmetKnight;
	[Range(0F, 100F)]
	public int helmetKnightHP = 100;
	[Range(0F, 1F)]
	public int grassSuit;
	[Range(0F, 100F)]
	public int grassSuitHP = 100;
	[Range(0F, 1F)]
	public int logSuit;
	[Range(0F, 100F)]
	public int logSuitHP = 100;
	[Range(0F, 1F)]
	public int breastplate;
	[Range(0F, 100F)]
	public int breastplateHP = 100;

	//**** MATERIALS ****

	[Range(0F, 60F)]
	[Header("MATERIALS")]
	public int leaves;
	/// <summary>
	/// Materials and structures have counts only, with no HP and no aging.
	/// </summary>
	[Range(0F, 60F)]
	public int cutGrass;
	[Range(0F, 30F)]
	public int twigs;
	[Range(0F, 40F)]
	public int flint;
	[Range(0F, 40F)]
	public int rocks;
	[Range(0F, 40F)]
	public int goldNugget;
	[Range(0F, 10F)]
	public int log;
	[Range(0F, 30F)]
	public int stick;
	[Range(0F, 20F)]
	public int cloth;
	[Range(0F, 20F)]
	public int rope;
	[Range(0F, 15F)]
	public int boards;

	//**** STRUCTURES ****

	[Header("STRUCTURES")]
	[Range(0F, 10F)]
	public int sapling;
	[Range(0F, 1F)]
	public int campfire;
	[Range(0F, 5F)]
	public int standingTorch;
	[Range(0F, 2F)]
	public int strawRoll;
	[Range(0F, 5F)]
	public int rabbitTrap;
	[Range(0F, 5F)]
	public int birdTrap;

	//**** WEAPONS ****

	[Range(0F, 1F)]
	[Header("WEAPONS")]
	public int axe;
	[Range(0F, 100F)]
	public int axeHP = 100;
	[Range(0F, 1F)]
	public int machete;
	[Range(0F, 100F)]
	public int macheteHP = 100;
	[Range(0F, 1F)]
	public int pickaxe;
	[Range(0F, 100F)]
	public int pickaxeHP = 100;
	[Range(0F, 1F)]
	public int hammer;
	[Range(0F, 100F)]
	public int hammerHP = 100;
	[Range(0F, 1F)]
	public int spear;
	[Range(0F, 100F)]
	public int spearHP = 100;
	[Range(0F, 1F)]
	public int torch;
	[Range(0F, 100F)]
	public int torchHP = 100;

	/// <summary>
	/// Shared aging clock for every consumable. Each non-empty stack with HP above zero adds
	/// Time.deltaTime * 0.9 to it each frame. The first such stack checked after the clock reaches
	/// 15 takes the one-point HP loss and resets the clock to 0. The field is hidden from the
	/// Inspector but is still public and serialized.
	/// </summary>
	[HideInInspector]
	public float timerItem;
	
	/// <summary>
	/// With one stack held, the clock gains 0.9 per second, reaches 15 after about 16.7 s, and the
	/// HP drop lands on the next frame; 100 HP therefore lasts roughly 1,667 s, about 28 minutes.
	/// With n stacks held, the clock gains about n * 0.9 per second, but each tick lowers only one
	/// stack. For example, with 3 stacks a tick comes about every 5.6 s.
	/// </summary>
	void Update (){
		
		//**** CONSUMABLES ****
		//*********************
		//*********************

		//************ SEEDS ************
		if (seeds > 0){
			// HP 0 empties the stack in this frame. On the next frame the count-0 branch below
			// restores HP to 100, so a newly gathered stack starts fresh.
			if(seedsHP == 0){

				seeds = 0;

			} else 
				if(timerItem >= 15){

					// Resetting the clock keeps each tick to one HP point. Stacks checked later in
					// this same frame then see 0 and resume counting.
					timerItem = 0;
					seedsHP = seedsHP - 1;

				} else {

					// The 0.9 factor makes the clock run at 90% of real time. This line runs once
					// per held stack per frame, which is why the clock speeds up as more kinds of
					// food are held.
					timerItem = timerItem + Time.deltaTime * 0.9F;

			}
		} else {

			// Also catches negative counts and clamps them to 0. HP goes back to 100 so the next
			// item picked up starts at full freshness.
			seeds = 0;
			seedsHP = 100;

		}
		//**************************** 

		//************ TOASTED SEEDS ************
		if (toastedSeeds > 0){
			// Same aging pattern as seeds on the same shared clock, so holding both seeds and
			// toasted seeds advances timerItem twice per frame.
			if(toastedSeedsHP == 0){

				toastedSeeds = 0;

			} else 
				if(timerItem >= 15){

					timerItem = 0;
					toastedSeedsHP = toastedSeedsHP - 1;

				} else {

					timerItem = timerItem + Time.deltaTime * 0.9F;

			}
		} else {

			toastedSeeds = 0;
			toastedSeedsHP = 100;

		}
		//**************************** 

		//************ BERRIES ************
		if (berries > 0){
			if(berriesHP == 0){

				berries = 0;

			} else 
				if(timerItem >= 15){

					timerItem = 0;
					berriesHP = berriesHP - 1;

				} else {

					timerItem = timerItem + Time.deltaTime * 0.9F;

			}
		} else {

			berries = 0;
			berriesHP = 100;

		}
		//**************************** 

		//************ ROASTED BERRIES ************
		if (roastedBerries > 0){
			if(roastedBerriesHP == 0){

				roastedBerries = 0;

			} else 
				if(timerItem >= 15){

					timerItem = 0;
					roastedBerriesHP = roastedBerriesHP - 1;

				} else {

					timerItem = timerItem + Time.deltaTime * 0.9F;

			}
		} else {

			roastedBerries = 0;
			roastedBerriesHP = 100;

		}
		//**************************** 

		//************ CARROT ************
		if (carrot > 0){
			if(carrotHP == 0){

				carrot = 0;

			} else 
				if(timerItem >= 15){

					timerItem = 0;
					carrotHP = carrotHP - 1;

				} else {

					timerItem = timerItem + Time.deltaTime * 0.9F;

			}
		} else {

			carrot = 0;
			carrotHP = 100;

		}
		//**************************** 

		//************ ROASTED CARROT ************
		if (roastedCarrot > 0){
			if(roastedCarrotHP == 0){

				roastedCarrot = 0;

			} else 
				if(timerItem >= 15){

					timerItem = 0;
					roastedCarrotHP = roastedCarrotHP - 1;

				} else {

					timerItem = timerItem + Time.deltaTime * 0.9F;

			}
		} else {

			roastedCarrot = 0;
			roastedCarrotHP = 100;

		}
		//**************************** 

		//************ POTATO ************
		if (potato > 0){
			if(potatoHP == 0){

				potato = 0;

			} else 
				if(timerItem >= 15){

					timerItem = 0;
					potatoHP = potatoHP - 1;

				} else {

					timerItem = timerItem + Time.deltaTime * 0.9F;

			}
		} else {

			potato = 0;
			potatoHP = 100;

		}
		//**************************** 

		//************ COOKED POTATO ************
		if (cookedPotato > 0){
			if(cookedPotatoHP == 0){

				cookedPotato = 0;

			} else 
				if(timerItem >= 15){

					timerItem = 0;
					cookedPotatoHP = cookedPotatoHP - 1;

				} else {

					timerItem = timerItem + Time.deltaTime * 0.9F;

			}
		} else {

			cookedPotato = 0;
			cookedPotatoHP = 100;

		}
		//**************************** 

		//************ RAW FISH ************
		if (rawFish > 0){
			if(rawFishHP == 0){

				rawFish = 0;

			} else 
				if(timerItem >= 15){

					timerItem = 0;
					rawFishHP = rawFishHP - 1;

				} else {

					timerItem = timerItem + Time.deltaTime * 0.9F;

			}
		} else {

			rawFish = 0;
			rawFishHP = 100;

		}
		//**************************** 

		//************ COOKED FISH ************
		if (cookedFish > 0){
			if(cookedFishHP == 0){

				cookedFish = 0;

			} else 
				if(timerItem >= 15){

					timerItem = 0;
					cookedFishHP = cookedFishHP - 1;

				} else {

					timerItem = timerItem + Time.deltaTime * 0.9F;

			}
		} else {

			cookedFish = 0;
			cookedFishHP = 100;

		}
		//**************************** 

		//************ RAW RABBIT ************
		if (rawRabbit > 0){
			if(rawRabbitHP == 0){

				rawRabbit = 0;

			} else 
				if(timerItem >= 15){

					timerItem = 0;
					rawRabbitHP = rawRabbitHP - 1;

				} else {

					timerItem = timerItem + Time.deltaTime  *0.9F;

			}
		} else {

			rawRabbit = 0;
			rawRabbitHP = 100;

		}
		//**************************** 

		//************ COOKED RABBIT ************
		if (cookedRabbit > 0){
			if(cookedRabbitHP == 0){

				cookedRabbit = 0;

			} else 
				if(timerItem >= 15){

					timerItem = 0;
					cookedRabbitHP = cookedRabbitHP - 1;

				} else {

					timerItem = timerItem + Time.deltaTime * 0.9F;

			}
		} else {

			cookedRabbit = 0;
			cookedRabbitHP = 100;

		}
		//**************************** 

		//************ RAW MEAT ************
		if (rawMeat > 0){
			if(rawMeatHP == 0){

				rawMeat = 0;

			} else 
				if(timerItem >= 15){

					timerItem = 0;
					rawMeatHP = rawMeatHP - 1;

				} else {

					timerItem = timerItem + Time.deltaTime * 0.9F;

			}
		} else {

			rawMeat = 0;
			rawMeatHP = 100;

		}
		//**************************** 

		//************ COOKED MEAT ************
		if (cookedMeat > 0){
			if(cookedMeatHP == 0){

				cookedMeat = 0;

			} else 
				if(timerItem >= 15){

					timerItem = 0;
					cookedMeatHP = cookedMeatHP - 1;

				} else {

					timerItem = timerItem + Time.deltaTime * 0.9F;

			}
		} else {

			cookedMeat = 0;
			cookedMeatHP = 100;

		}
		//**************************** 

		//************ MONSTER MEAT ************
		if (monsterMeat > 0){
			if(monsterMeatHP == 0){

				monsterMeat = 0;

			} else 
				if(timerItem >= 15){

					timerItem = 0;
					monsterMeatHP = monsterMeatHP - 1;

				} else {

					timerItem = timerItem + Time.deltaTime * 0.9F;

			}
		} else {

			monsterMeat = 0;
			monsterMeatHP = 100;

		}
		//**************************** 

		//************ COOKED MONSTER MEAT ************
		if (cookedMonsterMeat > 0){
			// Last stack in the order. If its increment pushes the clock past 15, the tick lands
			// on the first held stack with HP above zero in the next frame.
			if(cookedMonsterMeatHP == 0){

				cookedMonsterMeat = 0;

			} else 
				if(timerItem >= 15){

					timerItem = 0;
					cookedMonsterMeatHP = cookedMonsterMeatHP - 1;

				} else {

					timerItem = timerItem + Time.deltaTime * 0.9F;

			}
		} else {

			cookedMonsterMeat = 0;
			cookedMonsterMeatHP = 100;

		}
		//**************************** 
		
	}
}
