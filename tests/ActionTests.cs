/*
 * Tests the island's action button through the host's commands. Each test starts a new game, puts
 * a tool into Equipment.hand by number, walks the player up to a named object with go and presses
 * ActionButton. It then checks what Inventory gained, the info line, whether the object is gone
 * and how worn the tool is. Random is seeded in Game, but yields are still checked as ranges
 * rather than exact counts.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ActionTests : Game
{
    [Fact]
    public void TheAxeChopsATreeAndWears()
    {
        NewGame();
        Equipment.hand = 1;
        Do("go Tree");
        // Press joins the screens of all eleven presses, so the axe sound need only appear in one
        // of them, and the tree must still be standing after all eleven.
        Assert.Contains("reported: sound axe", Press("ActionButton", 11));
        Assert.NotNull(GameObject.Find("Tree"));
        Do("press ActionButton");
        Assert.Null(GameObject.Find("Tree"));
        Assert.InRange(Inventory.log, 1, 3);
        Assert.InRange(Inventory.leaves, 1, 5);
        // Each drop shows in the info line as a bold plus sign, a single digit and a name, in the
        // order sapling, leaves, log.
        Assert.Matches(@"<b>\+\d</b> sapling, <b>\+\d</b> leaves, <b>\+\d</b> log", Info);
        Assert.Equal(76, Inventory.axeHP);
    }

    [Fact]
    public void ThePickaxeMinesARockAndWears()
    {
        NewGame();
        Equipment.hand = 3;
        Do("go Rock");
        Assert.Contains("reported: sound pickaxe", Press("ActionButton", 12));
        Assert.Null(GameObject.Find("Rock"));
        Assert.InRange(Inventory.rocks, 3, 5);
        Assert.InRange(Inventory.flint, 1, 2);
        Assert.Equal(76, Inventory.pickaxeHP);
    }

    [Fact]
    public void ToolsActOnlyOnWhatTheyAreFor()
    {
        NewGame();
        Equipment.hand = 3;
        Do("go Tree");
        Press("ActionButton", 12);
        // The tree and the rock both still show 6 HP after the wrong tool's presses, which the
        // test takes to mean neither was hit.
        Assert.Equal(6, GameObject.Find("Tree").GetComponent<Trees>().treeHP);
        Equipment.hand = 1;
        Do("go Rock");
        Press("ActionButton", 12);
        Assert.Equal(6, GameObject.Find("Rock").GetComponent<Rocks>().rockHP);
    }

    [Fact]
    public void TheMacheteHacksABushForTwigsAndABerryBushForBerries()
    {
        NewGame();
        Equipment.hand = 2;
        Do("go Bush");
        Press("ActionButton", 6);
        Assert.Null(GameObject.Find("Bush"));
        Assert.InRange(Inventory.twigs, 1, 3);
        // The whole info line is compared, so the count must match Inventory.twigs exactly and the
        // name must be the English one.
        Assert.Equal("<b>+" + Inventory.twigs + "</b> twigs", Info);
        Do("go BushBerries");
        Press("ActionButton", 6);
        Assert.Null(GameObject.Find("BushBerries"));
        Assert.InRange(Inventory.berries, 1, 3);
        Assert.Equal("<b>+" + Inventory.berries + "</b> berries", Info);
        Assert.Equal(82, Inventory.macheteHP);
    }

    [Fact]
    public void FlintIsPickedUp()
    {
        NewGame();
        Do("go Flint");
        Press("ActionButton", 2);
        Assert.Equal(1, Inventory.flint);
        Assert.Equal("<b>+1</b> flint", Info);
        Assert.Null(GameObject.Find("Flint"));
    }

    [Fact]
    public void TheSpearHuntsARabbit()
    {
        NewGame();
        Equipment.hand = 5;
        Do("go Rabbit(Clone)");
        // the one aimed at is hunted, not the first of the name
        Rabbits away = Engine.Active<Rabbits>().First();
        away.transform.position += new Vector3(0f, 0f, 50f);
        Press("ActionButton", 8);
        Assert.Equal(1, Inventory.rawRabbit);
        Assert.Equal("<b>+1</b> raw rabbit", Info);
        Assert.Equal(2, Engine.Active<Rabbits>().Count());
        Assert.Equal(4, away.rabbitHP);
    }

    [Fact]
    public void TheMacheteOnGrassAddsWhatItReportsAndNothingElsewhere()
    {
        NewGame();
        Equipment.hand = 2;
        Do("press ActionButton");
        // A press with nothing in front of the player must not wear the machete, so it stays at
        // 100.
        Assert.Equal(100, Inventory.macheteHP);
        Do("go Grass");
        Match reported = Match.Empty;
        int cutGrass = 0;
        int seeds = 0;
        // Cutting grass pays out only on some presses, so the loop presses up to 1000 times until
        // the info line reports at least one Cut Grass. It keeps the counts from just before that
        // last press.
        for (int i = 0; i < 1000 && !reported.Success; i++)
        {
            cutGrass = Inventory.cutGrass;
            seeds = Inventory.seeds;
            Do("press ActionButton");
            reported = Regex.Match(Info, @"<b>\+([1-9]\d*)</b> Cut Grass, <b>\+(\d+)</b> Seeds");
        }
        // The gain over that one press must equal the reported numbers: for example, info +2 Cut
        // Grass with cutGrass at 5 before means 7 after.
        Assert.Equal(int.Parse(reported.Groups[1].Value), Inventory.cutGrass - cutGrass);
        Assert.Equal(int.Parse(reported.Groups[2].Value), Inventory.seeds - seeds);
        Assert.True(Inventory.macheteHP < 100);
    }

    [Fact]
    public void TheSpearFishesOnlyWhileSwimming()
    {
        NewGame();
        Equipment.hand = 5;
        Press("ActionButton", 20);
        Assert.Equal(0, Inventory.rawFish);
        Assert.Equal(40, Inventory.spearHP);
        Do("go DeepWater");
        // Going to DeepWater puts the player in the water. A catch can take several presses, so up
        // to 100 are made, stopping at the first fish.
        for (int i = 0; i < 100 && Inventory.rawFish == 0; i++) { Do("press ActionButton"); }
        Assert.Equal(1, Inventory.rawFish);
        Assert.Equal("<b>+1</b> Raw Fish", Info);
    }
}
