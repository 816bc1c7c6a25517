/*
 * Covers the developer tools (the debug panel, snapshot mode and the level builder) and the
 * scenery of the intro and of a level. Sliders are set by name through Slide, which fires their
 * listeners only when the value changes. The snapshot test runs in its own temporary working
 * directory, restores the previous directory and removes the folder afterwards, even when an
 * assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The developer tools and the scenery.</summary>
public class DeveloperTests : GameTest
{
    private static void Slide(string name, float value)
    {
        // Single throws unless exactly one slider has that object name.
        Object.FindObjectsOfType<Slider>().Single(s => s.gameObject.name == name).value = value;
    }

    [Fact]
    public void TheDebugPanelSendsSwarmsAndAttacksBetweenTheSunsItNames()
    {
        PlayLevel(Common.Constellation.CANCER);
        Run("wait 10");
        // With InputSun1 at 1, pressing Sun1ToSun2 sends one swarm within system 0 to its sun with
        // ID 0.
        Slide("InputSun1", 1f);
        Run("press Sun1ToSun2");
        Swarm swarm = Assert.Single(Universe.GetSwarms(System(0)));
        Assert.Equal(System(0).GetSunByID(0), swarm.GetDestinationSun());

        Slide("InputSun1", 0f);
        // InputSun1 back at 0 and InputSolarSystem2 at 2 make the attack button target sun 0 of
        // system 2.
        Slide("InputSolarSystem2", 2f);
        Run("press AttackSun1ToSun2");
        Assert.Contains(Universe.GetSwarms(System(0)), s => s.GetTypeOfSwarm() == Common.TypeOfSwarm.ATTACK && s.GetDestinationSun() == System(2).GetSunByID(0));

        // WinDebug shows PanelWin within 1.1 seconds and records level 1 as the last level passed.
        Run("press WinDebug", "wait 1.1");
        Assert.True(Shown("PanelWin"));
        Assert.Equal(1, PlayerPrefsManager.GetLastLevelPassed());
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void SnapshotModeAddsItsExtrasStopsTheWinnerCheckAndTakesTheConstellationShot()
    {
        // A unique folder under the temp path keeps parallel or repeated runs apart, and the test
        // expects cancer.png in the current directory.
        string folder = Path.Combine(Path.GetTempPath(), "shots-" + Guid.NewGuid());
        Directory.CreateDirectory(folder);
        string previous = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(folder);
        try
        {
            // gameToStartSinglePlayer is set before Host.Start, while isSnapshot is set on the
            // Universe only after the scene exists.
            Common.gameToStartSinglePlayer = true;
            Host.Start("Game");
            Universe.isSnapshot = true;
            Snapshotter snapshotter = Object.FindObjectOfType<Snapshotter>();
            snapshotter.SaveSnapshot = true;
            snapshotter.SaveConstellationSnapshot = true;
            Run("wait 5.1");

            // Snapshot mode adds its extras, which brings the scene to 7 solar systems and one
            // magnetar.
            Assert.Equal(7, Object.FindObjectsOfType<SolarSystem>().Length);
            Assert.Single(Object.FindObjectsOfType<Magnetar>());
            Assert.True(File.Exists(Path.Combine(folder, "cancer.png")));
            // Even with debugWinner set, no win panel appears in snapshot mode.
            Universe.debugWinner = true;
            Run("wait 2");
            Assert.False(Shown("PanelWin"));
        }
        finally
        {
            Directory.SetCurrentDirectory(previous);
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void TheLevelBuilderLogsTheLevelCodeOfTheSunsItIsGiven()
    {
        PlayLevel(Common.Constellation.CANCER);
        foreach (SunDestroyer sun in System(0).GetComponentsInChildren<SunDestroyer>())
        {
            // Gives every sun of system 0 the builder ID 1 before the builder is attached and
            // pointed at the Universe.
            sun.LevelBuilderID = 1;
        }
        new GameObject("LevelBuilder").AddComponent<UILevelBuilder>().Universe = Universe.gameObject;
        Run("wait 0.02");
        // The expected log is one contiguous block ending each line with Environment.NewLine, so
        // the line endings must match the platform's.
        Assert.Contains("solarSystem = AddSolarSystem(0, new Vector2(0f, 1f), true, false, false);" + Environment.NewLine
            + "solarSystem.GetComponent<SolarSystem>().AddSun(false, true, new Vector2(0f, -1f));" + Environment.NewLine, Log);
    }

    [Fact]
    public void TheSceneryMovesSparklesAndQuantaRotatesGaugesDrawsTheGridAndLenses()
    {
        Host.Start("Intro");
        Run("wait 2");
        PolygonCollider2D letter = Object.FindObjectOfType<LetterBounder>().GetComponent<PolygonCollider2D>();
        QuantumIntro[] quanta = Object.FindObjectsOfType<QuantumIntro>();
        Assert.NotEmpty(quanta);
        // After 2 seconds every intro quantum lies inside the letter's polygon collider.
        Assert.All(quanta, q => Assert.True(letter.OverlapPoint(q.transform.position)));

        Run("press PanelIntro", "press Setup");
        Object.FindObjectsOfType<Slider>().Single(s => s.gameObject.name == "GaugeGreen").value = 0.5f;
        // A gauge value of 0.5 turns LevelGreen to 45 degrees about z, checked to 2 decimal
        // places.
        Assert.Equal(45f, Object.FindObjectOfType<SelectorBack>().LevelGreen.transform.localEulerAngles.z, 2);

        Run("press BackFromSetup", "press SinglePlayer", "press Chapter0", "press CANCER", "wait 0.1");
        // The level draws a grid of 100 children and 10 sparkles. After 30 seconds each sparkle is
        // still in its animation state, with x within 7 and z at -11.
        Assert.Equal(100, Object.FindObjectOfType<GridOverlay>().transform.childCount);
        SparkleRandom[] sparkles = Object.FindObjectsOfType<SparkleRandom>();
        Assert.Equal(10, sparkles.Length);
        Run("wait 30");
        Assert.All(sparkles, s => Assert.Equal("SparkleRandom", s.GetComponentInChildren<Animator>().currentStateName));
        Assert.All(sparkles, s => Assert.True(Mathf.Abs(s.transform.position.x) <= 7f && s.transform.position.z == -11f));

        GravitationalLensing lensing = Camera.main.GetComponent<GravitationalLensing>();
        // Only checks that adding solar system 1 as a black hole to the camera's lensing raises
        // nothing.
        lensing.AddBlackHole(Universe.GetSolarSystem(1));
        Run("wait 0.1");
        Assert.Empty(Exceptions);
    }
}
