// Plays the engine's part for the tests: a fresh scene and clean saved state for each test.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Host
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this resets the static state, which outlives
    /// tests; for the same reason tests run one at a time.
    /// </summary>
    protected Host()
    {
        SceneManager.LoadScene("Test");
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        BallMove.colors = 0;
        OnOffGW.onOff = 0;
        LvlManager.countUnlockedLvls = 0;
    }

    protected static GameObject Obj(string name = "object", string tag = "Untagged")
    {
        return new GameObject(name) { tag = tag };
    }

    protected static T With<T>(string name = "object", string tag = "Untagged") where T : Component, new()
    {
        return Obj(name, tag).AddComponent<T>();
    }

    protected static string ActiveScene => SceneManager.GetActiveScene().name;

    // Sends FixedUpdate, as the engine does every 0.02 s, until done; returns how many were sent.
    protected static int StepsUntil(GameObject target, Func<bool> done)
    {
        int steps = 0;
        // Capped at 1000 so that a condition that never holds still ends the loop.
        for (; !done() && steps < 1000; steps++)
        {
            target.SendMessage("FixedUpdate");
        }
        return steps;
    }
}
