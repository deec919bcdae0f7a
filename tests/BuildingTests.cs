/*
 * Tests building. A sapling, campfire or standing torch chosen in the inventory's STRUCTURES tab
 * is placed with the action button, and a placed torch or campfire is pulled down with the hammer.
 * The group is the child of the island's structures holder that each piece lands under, as mapped
 * in Game.Structures.
 */
using UnityEngine;
using Xunit;

public class BuildingTests : Game
{
    [Theory]
    [InlineData("Sapling", 1)]
    [InlineData("Campfire", 0)]
    [InlineData("Standing Torch", 2)]
    public void TheActionButtonPlacesTheChosenStructureInFrontOfThePlayer(string structure, int group)
    {
        NewGame();
        Inventory.sapling = 1;
        Inventory.campfire = 1;
        Inventory.standingTorch = 1;
        Do("press InventoryButton");
        Do("click STRUCTURES");
        Assert.Contains("press: CraftButton", Do("click " + structure));
        Do("press ActionButton");
        Assert.Equal(1, Structures(group).childCount);
        Vector3 placed = Structures(group).GetChild(0).position;
        // The piece must land 2 units from the player, to three decimal places, on the +z side.
        Assert.Equal(2f, Vector3.Distance(placed, Player.transform.position), 3);
        Assert.True(placed.z > Player.transform.position.z);
        Assert.Equal(2, Inventory.sapling + Inventory.campfire + Inventory.standingTorch);
        // The second press finds the chosen item used up, so nothing more is placed.
        Do("press ActionButton");
        Assert.Equal(1, Structures(group).childCount);
    }

    [Theory]
    [InlineData(2, "StandingTorch(Clone)", 3)]
    [InlineData(0, "Campfire(Clone)", 2)]
    public void TheHammerDemolishesAStructureInView(int group, string name, int type)
    {
        NewGame();
        Inventory.standingTorch = 1;
        Inventory.campfire = 1;
        // The type numbers for createObject are not the group numbers: 3 makes a torch under group
        // 2, and 2 makes a campfire under group 0.
        Player.GetComponentInChildren<Building>().createObject(type);
        Equipment.hand = 4;
        Do("go " + name);
        // The first hammer press plays the sound, and the second press takes the structure down.
        Assert.Contains("reported: sound hammer", Do("press ActionButton"));
        Do("press ActionButton");
        Assert.Equal(0, Structures(group).childCount);
        Assert.Equal(50, Inventory.hammerHP);
    }
}
