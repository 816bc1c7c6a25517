using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in is one global player, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on a fresh player with its own PlayerPrefs file and the game's statics as at
/// launch, records the log, and runs the host's typed commands.
/// </summary>
public abstract class GameTest : IDisposable
{
    private readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
    protected readonly List<string> Log = new List<string>();

    protected GameTest()
    {
        PlayerPrefs.FilePath = prefs;
        Common.TapToContinueDone = false;
        Common.LoadLevelMenu = false;
        Common.isTutorial = false;
        Common.gameToStartSinglePlayer = false;
        Common.constellationToStart = Common.Constellation.CANCER;
        UnityEngine.Random.InitState(7);
        // The sign-in service keeps its scores in memory for the process: each test starts signed out with none.
        typeof(PlayGamesPlatform).GetField("sInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Social.Active = (ISocialPlatform)Activator.CreateInstance(typeof(Social).Assembly.GetType("UnityEngine.SocialPlatforms.LocalSocialPlatform"), true);
        Application.logMessageReceived += Record;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= Record;
        Player.Reset();
        File.Delete(prefs);
    }

    private void Record(string condition, string stackTrace, LogType type) { Log.Add(condition); }

    /// <summary>Runs the host's commands and returns what they printed.</summary>
    protected static string Run(params string[] commands)
    {
        var output = new StringWriter();
        foreach (string command in commands)
        {
            Host.Execute(command, output);
        }
        return output.ToString();
    }

    /// <summary>From the intro, as a player: continue, open the chapter of the level and press it.</summary>
    protected static void PlayLevel(Common.Constellation level, string chapter = "Chapter0")
    {
        Host.Start("Intro");
        Run("wait 0.1", "press PanelIntro", "press SinglePlayer", "press " + chapter, "press " + level, "wait 0.02");
        Assert.Equal("Game", Player.ActiveScene);
    }

    protected static Universe Universe { get { return Object.FindObjectOfType<Universe>(); } }

    protected static SolarSystem System(int id)
    {
        return Object.FindObjectsOfType<SolarSystem>().Single(s => s.GetID() == id);
    }

    protected static SunCore Sun(int system, int sun)
    {
        return System(system).GetSunByID(sun).GetComponentInChildren<SunCore>();
    }

    protected static bool Shown(string panel)
    {
        Animator animator = Object.FindObjectsOfType<Animator>().FirstOrDefault(a => a.gameObject.name == panel);
        return animator != null && !animator.currentStateName.EndsWith("Exit");
    }

    /// <summary>The text of the active Text of that name.</summary>
    protected static string Text(string name)
    {
        return Object.FindObjectsOfType<UnityEngine.UI.Text>().Single(t => t.gameObject.name == name).text;
    }

    protected IEnumerable<string> Exceptions { get { return Log.Where(l => l.StartsWith("EXCEPTION") || l.StartsWith("ERROR")); } }
}
