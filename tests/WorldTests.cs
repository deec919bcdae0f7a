/*
 * World simulation over time: the sun's turn, night effects and darkness damage, the day rollover
 * with its save, rabbits by day, a sapling growing into a tree, standing torch fuel and light,
 * sleeping, the Eye's chase and strike, and swimming. Tests set Equipment, World and structure
 * fields, advance time with Do("wait …") or Night and assert on scene objects, static fields,
 * prefs and Info. Night takes a float, and the values used go with the checks: 190 gives partOfDay
 * 2 and 349.9 rolls into day 2 within 0.2 s.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : Game
{
    [Fact]
    public void TheSunTurnsAndTheNightMutesTheForestShowsTheStarsAndDarkens()
    {
        NewGame();
        Do("wait 2");
        // After 2 s the sun's z angle is about 0.75 degrees, checked to one decimal.
        Assert.Equal(0.75f, Sun.rotation.eulerAngles.z, 1);
        Assert.False(Sun.FindChild("Stars").gameObject.activeSelf);
        Night(190f);
        Assert.Equal(2, World.partOfDay);
        Assert.True(GameObject.Find("Forest_Audio").GetComponent<AudioSource>().mute);
        Assert.True(Sun.FindChild("Stars").gameObject.activeSelf);
        // At 190 the light is dimmed to 0.2 and darkness01 shows; at 200 darkness02 replaces it.
        Assert.Equal(0.2f, Sun.GetComponent<Light>().intensity);
        Assert.True(Sun.GetComponent<TimeOfDay>().darkness01.activeSelf);
        Assert.Equal("<b>DARKNESS HURTS</b>", Info);
        // The sleep button stays hidden at night without a light source; the sleep test below
        // shows it appearing once a campfire is placed.
        Assert.False(Sun.GetComponent<TimeOfDay>().sleepButton.activeSelf);
        Night(200f);
        Assert.False(Sun.GetComponent<TimeOfDay>().darkness01.activeSelf);
        Assert.True(Sun.GetComponent<TimeOfDay>().darkness02.activeSelf);
    }

    [Theory]
    [InlineData(0, 0, 80)]
    [InlineData(6, 0, 100)]
    [InlineData(0, 2, 100)]
    public void DarknessHurtsUnlessATorchIsInHandOrTheMinerHatOn(int hand, int head, int health)
    {
        NewGame();
        Equipment.hand = hand;
        Equipment.head = head;
        Night(210f);
        Assert.Equal(health == 80, Sun.GetComponent<TimeOfDay>().darkness03.activeSelf);
        Do("wait 2.3");
        Assert.Equal(health, Stats.health);
        Assert.Equal(health == 80 ? 70 : 100, Stats.sanity);
    }

    [Fact]
    public void TheNightEndsWithANewDaySaved()
    {
        NewGame();
        Equipment.hand = 6;
        Night(349.9f);
        // Nothing is saved until the day turns; 0.2 s later day 2 is reached, "Saved" is 1, "Day"
        // is 2 and Info reads "Saving...".
        Assert.Equal(0, PlayerPrefs.GetInt("Saved"));
        Do("wait 0.2");
        Assert.Equal(2, World.day);
        Assert.Equal("Saving...", Info);
        Assert.Equal(1, PlayerPrefs.GetInt("Saved"));
        Assert.Equal(2, PlayerPrefs.GetInt("Day"));
        // Fourteen seconds into the new day partOfDay is 1 and the day count is unchanged.
        Do("wait 14");
        Assert.Equal(1, World.partOfDay);
        Assert.Equal(2, World.day);
    }

    [Fact]
    public void UpToThreeRabbitsComeByDayAndAreGoneAtNight()
    {
        NewGame();
        Do("wait 1");
        // Three rabbits are active after 1 s, none 0.1 s after Night(190f), and three again after
        // Night(10f).
        Assert.Equal(3, Engine.Active<Rabbits>().Count());
        Night(190f);
        Do("wait 0.1");
        Assert.Empty(Engine.Active<Rabbits>());
        Night(10f);
        Do("wait 0.1");
        Assert.Equal(3, Engine.Active<Rabbits>().Count());
    }

    [Fact]
    public void ASaplingGrowsIntoATree()
    {
        NewGame();
        Inventory.sapling = 1;
        Player.GetComponentInChildren<Building>().createObject(1);
        Sapling sapling = Structures(1).GetChild(0).GetComponent<Sapling>();
        // After 28 s the sapling's value is 1; set to 100, it is gone within 0.04 s and a single
        // cloned Trees stands at its position.
        Do("wait 28");
        Assert.Equal(1, sapling.saplingValue);
        sapling.saplingValue = 100;
        Do("wait 0.04");
        Assert.Equal(0, Structures(1).childCount);
        Trees tree = Engine.Active<Trees>().Single(t => t.gameObject.name.EndsWith("(Clone)"));
        Assert.Equal(sapling.transform.position, tree.transform.position);
        // The tree name is built from treeTypes: for 0 it is "Tree01(Clone)".
        Assert.Equal("Tree0" + (sapling.treeTypes + 1) + "(Clone)", tree.gameObject.name);
    }

    [Fact]
    public void AStandingTorchBurnsItsFuelDownAndGoesOutAtZero()
    {
        NewGame();
        Inventory.standingTorch = 1;
        Player.GetComponentInChildren<Building>().createObject(3);
        StandingTorch torch = Structures(2).GetChild(0).GetComponent<StandingTorch>();
        // Set to 150, the fuel reads 99 after 12.3 s; set to 1, it reads 0, and the torch's first
        // child and that child's own child are then inactive.
        torch.standingTorchHP = 150;
        Do("wait 12.3");
        Assert.Equal(99, torch.standingTorchHP);
        Assert.True(torch.transform.GetChild(0).gameObject.activeSelf);
        torch.standingTorchHP = 1;
        Do("wait 12.3");
        Assert.Equal(0, torch.standingTorchHP);
        Assert.False(torch.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(torch.transform.GetChild(0).GetChild(0).gameObject.activeSelf);
    }

    [Fact]
    public void AStandingTorchGivesLightNearItAndNoneBurntOut()
    {
        NewGame();
        Inventory.standingTorch = 1;
        Player.GetComponentInChildren<Building>().createObject(3);
        // Stats.inLight is true by the new torch, false at Tree, true again on return, and false
        // once the torch's HP is 0.
        Do("wait 0.04");
        Assert.True(Stats.inLight);
        Do("go Tree");
        Assert.False(Stats.inLight);
        Do("go StandingTorch(Clone)");
        Assert.True(Stats.inLight);
        Structures(2).GetChild(0).GetComponent<StandingTorch>().standingTorchHP = 0;
        Do("wait 0.04");
        Assert.False(Stats.inLight);
    }

    [Theory]
    [InlineData(0, 80)]
    [InlineData(1, 100)]
    public void SleepingInTheLightAtNightBringsTheMorningAndSaves(int head, int sanity)
    {
        NewGame();
        Equipment.head = head;
        Inventory.campfire = 1;
        Night(210f);
        // In the dark without a campfire there is no SleepButton; placing one adds it to the
        // pressable buttons within 0.04 s.
        Assert.Equal("no button SleepButton\n", Do("press SleepButton"));
        Player.GetComponentInChildren<Building>().createObject(2);
        Assert.Contains("press: CraftButton, InventoryButton, ActionButton, SleepButton, PauseButton", Do("wait 0.04"));
        Do("wait 2.5");
        // By the fire, 2.5 s of night neither show the darkness message nor darkness03 nor cost
        // any health.
        Assert.NotEqual("<b>DARKNESS HURTS</b>", Info);
        Assert.False(Sun.GetComponent<TimeOfDay>().darkness03.activeSelf);
        Assert.Equal(100, Stats.health);
        // Sleeping sets the sun to 10 degrees, hunger to 40, the day to 2 with a save, empties
        // Structures(0) and sets partOfDay to 1.
        Do("press SleepButton");
        Assert.Equal(10f, Sun.rotation.eulerAngles.z, 0);
        Assert.Equal(40, Stats.hunger);
        Assert.Equal(sanity, Stats.sanity);
        Assert.Equal(2, World.day);
        Assert.Equal("Saving...", Info);
        Assert.Equal(2, PlayerPrefs.GetInt("Day"));
        Assert.Equal(0, Structures(0).childCount);
        Assert.Equal(1, World.partOfDay);
    }

    [Fact]
    public void TheEyeChasesThePlayerAndStrikesWhenItReachesThem()
    {
        // The Vibrate pref is set before the game starts so the strike reports a vibration.
        PlayerPrefs.SetInt("Vibrate", 1);
        NewGame();
        World.day = 10;
        Transform eye = GameObject.FindWithTag("Eye").transform;
        Do("wait 1");
        // After 1 s on day 10, the Eye is at z 96 and turned 180 degrees about y.
        Assert.Equal(96f, eye.position.z, 0);
        Assert.Equal(180f, eye.rotation.eulerAngles.y, 0);
        // Reaching the Eye plays thunder, vibrates, removes it, sets health 40, hunger 60 and
        // sanity 50, gives one monster meat and shows hurt02; 0.04 s later partOfDay is 2.
        string screen = Do("go TheEyeOfTheIsland");
        Assert.Contains("reported: sound thunder", screen);
        Assert.Contains("reported: vibrate", screen);
        Assert.Null(GameObject.FindWithTag("Eye"));
        Assert.Equal(40, Stats.health);
        Assert.Equal(60, Stats.hunger);
        Assert.Equal(50, Stats.sanity);
        Assert.Equal(1, Inventory.monsterMeat);
        Assert.True(Stats.hurt02.activeSelf);
        Do("wait 0.04");
        Assert.Equal(2, World.partOfDay);
    }

    [Fact]
    public void TheEyeIsGoneWhenItsTimeRunsOut()
    {
        NewGame();
        // The Eye still exists at 5.8 s and is gone by 6.1 s, with its message in Info and no
        // health lost.
        Do("wait 5.8");
        Assert.NotNull(GameObject.FindWithTag("Eye"));
        Do("wait 0.3");
        Assert.Null(GameObject.FindWithTag("Eye"));
        Assert.Equal("<b>The Eye of the Island</b> is gone", Info);
        Assert.Equal(100, Stats.health);
    }

    [Theory]
    [InlineData(1, 0)]
    [InlineData(5, 5)]
    public void SwimmingHoldsThePlayerAtTheSurfaceAndPutsAwayAnyToolButTheSpear(int hand, int handInWater)
    {
        NewGame();
        Equipment.hand = hand;
        Do("go DeepWater");
        // Swimming holds the player at y -1.4, checked to three decimals, and walking back to Tree
        // ends it.
        Assert.Equal(-1.4f, Player.transform.position.y, 3);
        Assert.True(Player.GetComponent<Swimming>().isSwimming);
        Assert.Equal(handInWater, Equipment.hand);
        Do("go Tree");
        Assert.False(Player.GetComponent<Swimming>().isSwimming);
    }
}
