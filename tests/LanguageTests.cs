/*
 * The "Lang" pref is set to 1 before Host.Start, and the Polish texts are then checked across the
 * main menu, the inventory, gathering flint and twigs, the Eye's leaving, the darkness message at
 * night and the death screen.
 */
using UnityEngine;
using Xunit;

public class LanguageTests : Game
{
    [Fact]
    public void WithPolishChosenTheScriptsSpeakPolish()
    {
        PlayerPrefs.SetInt("Lang", 1);
        Host.Start();
        Do("wait 0.1");
        Assert.Contains("<b>DZIEŃ:</b> 1 | <b>Zdrowie:</b> 100% | <b>Głód:</b> 100% | <b>Psychika:</b> 100% | <b><color=red>WIELKIE OKO:", Do("click NOWA GRA"));
        Assert.Contains("[KONSUMPCYJNE]", Do("press InventoryButton"));
        Do("click POWROT");
        Do("go Flint");
        Press("ActionButton", 2);
        Assert.Equal("<b>+1</b> krzemień", Info);
        Do("go Bush");
        Press("ActionButton", 6);
        // The expected text is built from Inventory.twigs, so it matches whatever count six
        // presses on the bush left.
        Assert.Equal("<b>+" + Inventory.twigs + "</b> gałązki", Info);
        Do("wait 6");
        Assert.Equal("<b>Wielkie Oko Wyspy</b> odeszło", Info);
        Night(190f);
        Assert.Equal("<b>CIEMNOŚĆ BOLI</b>", Info);
        Stats.health = 0;
        Assert.Contains("text: Przetrwałeś <b>1</b> dzień", Do("wait 0.02"));
    }
}
