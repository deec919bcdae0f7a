/*
 * Tests the craft menu through its GUI buttons. Each recipe is a label with its cost in brackets,
 * wrapped in a red colour tag while the inventory cannot pay for it. Clicking a recipe spends the
 * materials and adds the item. Host's click matches labels with the tags stripped, so red labels
 * can be clicked too.
 */
using Xunit;

public class CraftingTests : Game
{
    [Fact]
    public void CraftingMakesEquipmentMaterialsStructuresAndToolsAndShowsInRedWhatCantBeMade()
    {
        NewGame();
        Inventory.flint = 1;
        Inventory.stick = 2;
        Inventory.rope = 2;
        Inventory.cutGrass = 22;
        Inventory.leaves = 14;
        Inventory.log = 3;
        Do("press CraftButton");
        Do("click WEAPONS");
        // The wait draws one more frame. With one flint the machete, which needs four, shows red.
        Assert.Contains("[<color=red>Machete [1x Stick, 4x Flint]</color>]", Do("wait 0.02"));
        // Making the axe spends the only flint and both sticks, so the next screen already shows
        // the axe in red.
        Assert.Contains("[<color=red>Axe [1x Flint, 2x Stick]</color>]", Do("click Axe"));
        Assert.Equal(1, Inventory.axe);
        Assert.Equal(0, Inventory.flint + Inventory.stick);
        Do("click BACK");
        Do("click EQUIPMENT");
        Do("click Straw Hat");
        Assert.Equal(1, Inventory.strawHat);
        Do("click BACK");
        Do("click STRUCTURES");
        Do("click Campfire");
        Assert.Equal(1, Inventory.campfire);
        Do("click BACK");
        Do("click MATERIALS");
        // Once this rope is made, the 6 Cut Grass it needs are no longer there, so its label turns
        // red.
        Assert.Contains("[<color=red>Rope [6x Cut Grass]</color>]", Do("click Rope"));
        Assert.Equal(1, Inventory.rope);
        Assert.Equal(0, Inventory.cutGrass + Inventory.leaves + Inventory.log);
    }

    [Fact]
    public void CookingWorksBesideACampfireAndNotAwayFromIt()
    {
        NewGame();
        Inventory.berries = 2;
        Inventory.campfire = 1;
        Do("press CraftButton");
        Do("click CONSUMABLES");
        Assert.Contains("[<color=red>Roasted Berries [1x Berries]</color>]", Do("click Roasted Berries"));
        Player.GetComponentInChildren<Building>().createObject(2);
        // createObject(2) places a campfire beside the player, and two frames later the roast
        // shows without the red tag.
        Assert.Contains("[Roasted Berries [1x Berries]]", Do("wait 0.04"));
        Do("click Roasted Berries");
        Assert.Equal(1, Inventory.roastedBerries);
        Do("go Grass");
        // Going to the grass leaves the fire behind, so this click makes nothing and the second
        // berry is kept.
        Do("click Roasted Berries");
        Assert.Equal(1, Inventory.roastedBerries);
        Assert.Equal(1, Inventory.berries);
    }
}
