/*
 * Timing of the player's stats. Tests set Stats fields and timers directly, wait with Do, and
 * check when a value first changes, how values are clamped, which low-stat overlays show, the Eye
 * countdown in the stats line, the death screen and food spoiling. Waits straddle the expected
 * moment so that a change is seen neither early nor late.
 */
using UnityEngine;
using Xunit;

public class StatsTests : Game
{
    [Theory]
    [InlineData(100, 7f)]
    [InlineData(89, 6f)]
    [InlineData(59, 5f)]
    [InlineData(19, 3f)]
    [InlineData(9, 2f)]
    public void HungerFallsOverTimeFasterAsItDrops(int hunger, float seconds)
    {
        NewGame();
        Stats.hunger = hunger;
        Stats.timerHunger = 0;
        // For 100 and 7 s: 7 / 0.9 - 0.1 ≈ 7.68 s with hunger still 100, and 0.2 s later, at ≈
        // 7.88 s, it is 99. Lower hunger gives shorter intervals, down to 2 s at 9.
        Do("wait " + (seconds / 0.9f - 0.1f));
        Assert.Equal(hunger, Stats.hunger);
        Do("wait 0.2");
        Assert.Equal(hunger - 1, Stats.hunger);
    }

    [Theory]
    [InlineData(60, 20f, 0)]
    [InlineData(19, 10f, 1)]
    [InlineData(9, 5f, 1)]
    [InlineData(0, 1f, 2)]
    public void HealthFallsWhileStarving(int hunger, float seconds, int loss)
    {
        NewGame();
        Stats.hunger = hunger;
        // Unlike the hunger test, no timer is reset here, so the window counts from the start of
        // the game.
        Do("wait " + (seconds / 0.9f - 0.1f));
        Assert.Equal(100, Stats.health);
        Do("wait 0.2");
        Assert.Equal(100 - loss, Stats.health);
    }

    [Theory]
    [InlineData(0, 99)]
    [InlineData(1, 100)]
    public void SanityFallsUnlessTheStrawHatIsWorn(int head, int sanity)
    {
        NewGame();
        Equipment.head = head;
        // After 16.9 s sanity has dropped from 100 to 99 unless Equipment.head is 1.
        Do("wait 16.9");
        Assert.Equal(sanity, Stats.sanity);
    }

    [Fact]
    public void StatsAreKeptWithin0And100AndTheOverlaysShowWhenLow()
    {
        NewGame();
        // Health 150 is brought down to 100 and hunger -5 up to 0 within one short wait; sanity 10
        // shows sanityImage.
        Stats.health = 150;
        Stats.hunger = -5;
        Stats.sanity = 10;
        Do("wait 0.02");
        Assert.Equal(100, Stats.health);
        Assert.Equal(0, Stats.hunger);
        Assert.True(Stats.sanityImage.activeSelf);
        Assert.False(Stats.hurt01.activeSelf);
        // Health 50 shows hurt01; at 10 hurt01 goes and hurt02 shows instead.
        Stats.health = 50;
        Do("wait 0.02");
        Assert.True(Stats.hurt01.activeSelf);
        Stats.health = 10;
        Do("wait 0.02");
        Assert.False(Stats.hurt01.activeSelf);
        Assert.True(Stats.hurt02.activeSelf);
    }

    [Fact]
    public void TheStatsLineCountsDownTheEyeWhileItIsAbout()
    {
        NewGame();
        // After 0.08 s the Eye's time reads 5.9 s; six seconds later the line ends after Sanity,
        // with no Eye part.
        Assert.Contains("text: <b>DAY:</b> 1 | <b>Health:</b> 100% | <b>Hunger:</b> 100% | <b>Sanity:</b> 100% | <b><color=red>THE EYE:</color></b> 5.9s", Do("wait 0.08"));
        Assert.Contains("text: <b>DAY:</b> 1 | <b>Health:</b> 100% | <b>Hunger:</b> 100% | <b>Sanity:</b> 100%\n", Do("wait 6"));
    }

    [Fact]
    public void DeathShowsTheDaysSurvivedWipesTheSaveAndLeadsToTheMainMenu()
    {
        NewGame();
        PlayerPrefs.SetInt("Saved", 1);
        // Death clears the "Saved" pref set just before, and the third screen line offers only
        // MainMenuButton.
        Stats.health = 0;
        string screen = Do("wait 0.02");
        Assert.Contains("text: You have survived <b>1</b> day\n", screen);
        Assert.Equal("press: MainMenuButton", screen.Split('\n')[2]);
        Assert.Equal(0, PlayerPrefs.GetInt("Saved"));
        World.day = 2;
        // The screen text follows World.day: "day" for 1, "days" for 2.
        Assert.Contains("text: You have survived <b>2</b> days", Do("wait 0.02"));
        Assert.Contains("scene: MainMenu", Do("press MainMenuButton"));
        Assert.Contains("buttons: [NEW GAME]", Do("wait 0.02"));
    }

    [Fact]
    public void FoodSpoilsAndIsGoneAtZero()
    {
        NewGame();
        Inventory.berries = 2;
        Inventory.berriesHP = 1;
        // At berriesHP 1 both berries are still there after 16.5 s and gone by 16.8 s, so the
        // whole stack goes at once.
        Do("wait 16.5");
        Assert.Equal(2, Inventory.berries);
        Do("wait 0.3");
        Assert.Equal(0, Inventory.berries);
    }
}
