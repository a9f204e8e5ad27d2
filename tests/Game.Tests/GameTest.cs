using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new game through the host, in a folder of its own (saves are written to
/// the working folder), with the random numbers seeded.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        string folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid());
        Directory.CreateDirectory(folder);
        Environment.CurrentDirectory = folder;
        UnityEngine.Random.InitState(7);
        Host.Start();
        Assert.Empty(Runtime.errors);
    }

    protected static PlayerData Player
    {
        get { return GameObject.Find("PlayerData").GetComponent<PlayerData>(); }
    }

    protected static Bag Bag
    {
        get { return GameObject.Find("PlayerData").GetComponent<Bag>(); }
    }

    protected static T Other<T>() where T : class
    {
        return GameObject.Find("OtherData").GetComponent<T>();
    }

    /// <summary>Clicks each button in turn and fails on anything the scripts threw.</summary>
    protected static string Click(params string[] names)
    {
        string report = "";
        foreach (string name in names)
        {
            report = Host.Click(name);
            Assert.DoesNotContain("error:", report);
        }
        return report;
    }
}
