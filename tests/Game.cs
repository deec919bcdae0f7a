// Starts the game the way the host does, on a PlayerPrefs file of the tests' own; the engine is one, so the tests
// run one at a time.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game
{
    protected Game()
    {
        // Settings and saves from earlier tests are wiped, so each test starts with none.
        PlayerPrefs.file = Path.Combine(Path.GetTempPath(), "YouSurvivedTests", "prefs");
        PlayerPrefs.DeleteAll();
        // A fixed seed gives the same spawns and tree types on every run.
        Random.InitState(1);
    }

    protected static string Do(string command)
    {
        return Host.Execute(command);
    }

    protected static string Press(string button, int times)
    {
        string screen = "";
        // The screens of all presses are joined, so a check can find text shown after any of them.
        for (int i = 0; i < times; i++) { screen += Do("press " + button); }
        return screen;
    }

    // the Island, loaded the way NEW GAME loads it
    protected static void NewGame()
    {
        Host.Start();
        // The splash screen reaches the main menu within this wait, and only then is NEW GAME
        // there to click.
        Do("wait 0.1");
        Do("click NEW GAME");
    }

    /// <summary>
    /// These are looked up on every use, because each start or scene load brings in new objects.
    /// </summary>
    protected static GameObject Player { get { return GameObject.Find("_Player"); } }
    protected static Inventory Inventory { get { return Player.GetComponent<Inventory>(); } }
    protected static PlayerStats Stats { get { return Player.GetComponent<PlayerStats>(); } }
    protected static Equipment Equipment { get { return Player.GetComponent<Equipment>(); } }
    protected static string Info { get { return Player.GetComponent<PlayerInfo>().text; } }
    protected static World World { get { return GameObject.Find("_World").GetComponent<World>(); } }
    protected static Transform Sun { get { return GameObject.Find("_World").transform.GetChild(0); } }

    // _Island child 2: 0 campfires, 1 saplings, 2 standing torches
    protected static Transform Structures(int group)
    {
        return GameObject.Find("_Island").transform.GetChild(2).GetChild(group);
    }

    protected static void Night(float sunAngle)
    {
        Sun.localEulerAngles = new Vector3(0f, 0f, sunAngle);
        Do("wait 0.02");
    }
}
