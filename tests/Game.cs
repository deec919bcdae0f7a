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
        PlayerPrefs.file = Path.Combine(Path.GetTempPath(), "YouSurvivedTests", "prefs");
        PlayerPrefs.DeleteAll();
        Random.InitState(1);
    }

    protected static string Do(string command)
    {
        return Host.Execute(command);
    }
}
