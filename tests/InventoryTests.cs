/*
 * Play-tests for the inventory menu. Each test starts a game, sets Inventory, Stats or Equipment
 * fields directly, opens the menu with "press InventoryButton" and picks a tab and an item by
 * label with Do. It then checks the item's effect on the static stat fields, on equipment slots or
 * on a placed StandingTorch. Do returns the screen as text, so shown labels and the "reported:"
 * events are matched as substrings.
 */
using Xunit;

public class InventoryTests : Game
{
    [Fact]
    public void EatingChangesTheStatsAndPlaysTheEatingSound()
    {
        NewGame();
        // The counts and the fish's 70 HP are set directly, so the CONSUMABLES list must show "(2)
        // [100%]" for carrots and "(1) [70%]" for the fish.
        Inventory.carrot = 2;
        Inventory.cookedFish = 1;
        Inventory.cookedFishHP = 70;
        Stats.hunger = 50;
        Stats.sanity = 50;
        // The third screen line is the list of pressable buttons; with the inventory open it is
        // empty, so the HUD buttons are hidden.
        Assert.Equal("press: ", Do("press InventoryButton").Split('\n')[2]);
        string consumables = Do("click CONSUMABLES");
        Assert.Contains("[Carrot (2) [100%]]", consumables);
        Assert.Contains("[Cooked Fish (1) [70%]]", consumables);
        // One carrot takes the count from 2 to 1 and raises hunger from 50 to 58 and sanity from
        // 50 to 56.
        Assert.Contains("reported: sound eating", Do("click Carrot"));
        Assert.Equal(1, Inventory.carrot);
        Assert.Equal(58, Stats.hunger);
        Assert.Equal(56, Stats.sanity);
        // The second click eats the last carrot; the returned list has Raw Fish in red while the
        // Carrot entry turns red only after the short wait below.
        Assert.Contains("[<color=red>Raw Fish</color>]", Do("click Carrot"));
        Assert.Contains("[<color=red>Carrot</color>]", Do("wait 0.02"));
    }

    [Fact]
    public void HeadAndChestEquipmentIsWornAndTakenOff()
    {
        NewGame();
        Inventory.strawHat = 1;
        Inventory.grassSuit = 1;
        Do("press InventoryButton");
        Do("click EQUIPMENT");
        // A worn item's label is wrapped in green; once taken off, as with Grass Suit below, it is
        // listed plain again.
        Assert.Contains("[<color=green>Straw Hat [100%]</color>]", Do("click Straw Hat"));
        Assert.Equal(1, Equipment.head);
        Do("click Grass Suit");
        Assert.Equal(1, Equipment.chest);
        Do("click Straw Hat");
        Assert.Equal(0, Equipment.head);
        Assert.Contains("[Grass Suit [100%]]", Do("click Grass Suit"));
        Assert.Equal(0, Equipment.chest);
    }

    [Fact]
    public void AToolIsTakenUpAndPutAwayAndBackClosesTheMenu()
    {
        NewGame();
        Inventory.axe = 1;
        Do("press InventoryButton");
        Do("click WEAPONS");
        Do("click Axe");
        Assert.Equal(1, Equipment.hand);
        Assert.Equal("The Axe can be used to chop down Trees.", Info);
        Do("click Axe");
        Assert.Equal(0, Equipment.hand);
        // The first BACK leaves the WEAPONS tab and the second closes the menu, after which the
        // four HUD buttons are pressable again.
        Do("click BACK");
        Assert.Contains("buttons: \npress: CraftButton, InventoryButton, ActionButton, PauseButton", Do("click BACK"));
    }

    [Fact]
    public void MaterialsFuelAStandingTorchInView()
    {
        NewGame();
        Inventory.standingTorch = 1;
        Inventory.log = 2;
        // With 3 the placed object is a StandingTorch, read below as the first child of
        // Structures(2).
        Player.GetComponentInChildren<Building>().createObject(3);
        Do("go StandingTorch(Clone)");
        StandingTorch torch = Structures(2).GetChild(0).GetComponent<StandingTorch>();
        torch.standingTorchHP = 50;
        Do("press InventoryButton");
        Do("click MATERIALS");
        // One log takes the nearby torch from 50 to 60 HP and costs one log.
        Do("click Log");
        Assert.Equal(60, torch.standingTorchHP);
        Assert.Equal(1, Inventory.log);
        // Away from the torch at Tree, clicking Log changes neither the torch nor the log count.
        Do("go Tree");
        Do("click Log");
        Assert.Equal(60, torch.standingTorchHP);
        Assert.Equal(1, Inventory.log);
        // a second torch of the same name, past Tree (2), and the player back on its far side
        Do("click BACK");
        Do("click BACK");
        Inventory.standingTorch = 1;
        Do("go Tree (2)");
        Player.GetComponentInChildren<Building>().createObject(3);
        Do("go Tree (7)");
        Do("go Tree (2)");
        // The second torch is the second child of Structures(2); only it, the one the player
        // stands by, takes the log, while the first stays at 60.
        StandingTorch second = Structures(2).GetChild(1).GetComponent<StandingTorch>();
        second.standingTorchHP = 50;
        Do("press InventoryButton");
        Do("click MATERIALS");
        Do("click Log");
        Assert.Equal(60, second.standingTorchHP);
        Assert.Equal(60, torch.standingTorchHP);
    }
}
