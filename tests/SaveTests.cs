/*
 * Saving and loading through the pause menu. A game state is built by setting static fields and
 * placing structures, saved with SAVE & QUIT and restored with CONTINUE, then compared field by
 * field. The last test copies the prefs file and points PlayerPrefs at the copy before a second
 * Host.Start, so settings and the save are read back as on a new start.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : Game
{
    [Fact]
    public void ThePauseMenuResumesOrSavesAndQuits()
    {
        NewGame();
        // The pause menu offers two buttons and leaves the pressable-button line empty until
        // RESUME restores the HUD.
        Assert.Contains("buttons: [SAVE & QUIT] [RESUME]\npress: \n", Do("press PauseButton"));
        Assert.Contains("press: CraftButton, InventoryButton, ActionButton, PauseButton", Do("click RESUME"));
        // Resuming writes no save, so "Saved" stays 0 until SAVE & QUIT sets it to 1 and the main
        // menu offers CONTINUE.
        Assert.Equal(0, PlayerPrefs.GetInt("Saved"));
        Do("press PauseButton");
        Assert.Contains("scene: MainMenu\nbuttons: [CONTINUE] [NEW GAME]", Do("click SAVE & QUIT"));
        Assert.Equal(1, PlayerPrefs.GetInt("Saved"));
    }

    [Fact]
    public void ContinueBringsBackWhatWasSaved()
    {
        NewGame();
        Do("go Grass");
        Inventory.sapling = 1;
        Inventory.campfire = 1;
        Inventory.standingTorch = 1;
        Building building = Player.GetComponentInChildren<Building>();
        // The three placements are checked after loading by the position of the first child of
        // Structures(0) and the child counts of Structures(1) and Structures(2).
        building.createObject(1);
        building.createObject(2);
        building.createObject(3);
        Vector3 structure = Structures(0).GetChild(0).position;
        Inventory.axe = 1;
        Inventory.axeHP = 40;
        Inventory.log = 5;
        Inventory.roastedBerries = 3;
        Inventory.roastedBerriesHP = 70;
        Stats.health = 80;
        Stats.sanity = 60;
        Equipment.head = 1;
        Equipment.chest = 2;
        Equipment.hand = 1;
        World.day = 3;
        // A sun angle of 100 degrees about z is saved and read back below at a precision of 0.
        Sun.localEulerAngles = new Vector3(0f, 0f, 100f);
        Vector3 position = Player.transform.position;
        Do("press PauseButton");
        Do("click SAVE & QUIT");
        Do("click CONTINUE");
        Assert.Equal(position, Player.transform.position);
        Assert.Equal(1, Inventory.axe);
        Assert.Equal(40, Inventory.axeHP);
        Assert.Equal(5, Inventory.log);
        // Position, axe and log are checked at once after CONTINUE, the remaining fields only
        // after this short wait.
        Do("wait 0.02");
        Assert.Equal(3, Inventory.roastedBerries);
        Assert.Equal(70, Inventory.roastedBerriesHP);
        Assert.Equal(80, Stats.health);
        Assert.Equal(60, Stats.sanity);
        Assert.Equal(1, Equipment.head);
        Assert.Equal(2, Equipment.chest);
        Assert.Equal(1, Equipment.hand);
        Assert.Equal(3, World.day);
        Assert.Equal(100f, Sun.rotation.eulerAngles.z, 0);
        Assert.Equal(structure, Structures(0).GetChild(0).position);
        Assert.Equal(1, Structures(1).childCount);
        Assert.Equal(1, Structures(2).childCount);
        // After continuing, the "Load" pref reads 0 again.
        Assert.Equal(0, PlayerPrefs.GetInt("Load"));
    }

    [Fact]
    public void ASecondStartKeepsTheSettingsAndTheSave()
    {
        Host.Start();
        Do("wait 0.1");
        Do("click OPTIONS");
        // Vibration is switched on and the language to Polish, so every later label is clicked in
        // Polish.
        Do("click VIBRATE: OFF");
        Do("click LANGUAGE: ENGLISH");
        Do("click WRÓĆ");
        Do("click NOWA GRA");
        Do("go Flint");
        // Two presses on the flint give the one flint checked after the second start.
        Press("ActionButton", 2);
        Do("press PauseButton");
        Do("click ZAPISZ I WYJDZ");
        // the game started again: the prefs read afresh from the file the first run wrote
        string second = PlayerPrefs.file + ".second";
        // The copy is overwritten if it exists, and PlayerPrefs then reads from and writes to the
        // copy rather than the first run's file.
        File.Copy(PlayerPrefs.file, second, true);
        PlayerPrefs.file = second;
        Host.Start();
        // The Vibrate pref of 1 written before saving makes the new start report a vibration.
        Assert.Contains("reported: vibrate", Host.Show());
        Assert.Contains("buttons: [KONTYNUUJ] [NOWA GRA]", Do("wait 0.1"));
        Do("click KONTYNUUJ");
        Assert.Equal(1, Inventory.flint);
    }
}
