/*
 * Tests that start the game through Host.Start, drive it with scripted Run commands (waits, button
 * presses, drags) and check the resulting scene objects. Step reads which tutorial step panel is
 * showing, and Until advances single frames until a condition holds. StartTutorial takes the menus
 * from Intro into the Game scene, which the first two tests build on. The third test loads the
 * attack demo scene directly, and Demo reads the universe linked from that scene's UITutorialID.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The tutorial level and the demo scenes that follow it.</summary>
public class TutorialTests : GameTest
{
    private static int Step()
    {
        UITutorial tutorial = Object.FindObjectOfType<UITutorial>();
        // Asserts that exactly one step object is active and returns its index, so if only
        // Steps[2] is active the result is 2; none or two active fails the test.
        return Assert.Single(Enumerable.Range(0, tutorial.Steps.Length), i => tutorial.Steps[i].activeSelf);
    }

    /// <summary>The demo scenes' universe, whose component is disabled.</summary>
    private static Universe Demo { get { return Object.FindObjectOfType<UITutorialID>().universe; } }

    /// <summary>Runs frames until the condition holds, for at most the given game time.</summary>
    private static void Until(System.Func<bool> condition, float seconds)
    {
        // The condition is checked before each frame, so the loop can stop early, and it advances
        // at most seconds divided by Player.FrameTime frames.
        for (float t = 0f; t < seconds && !condition(); t += Player.FrameTime)
        {
            Player.Frame();
        }
        // Checked once more after the loop, so running out of time fails the test instead of
        // passing silently.
        Assert.True(condition());
    }

    private static void StartTutorial()
    {
        Host.Start("Intro");
        // The short final wait comes before the active scene is checked.
        Run("wait 0.1", "press PanelIntro", "press SinglePlayer", "press Tutorial", "wait 0.02");
        Assert.Equal("Game", Player.ActiveScene);
    }

    [Fact]
    public void TheTutorialLevelWalksThroughItsStepsAsThePlayerActs()
    {
        StartTutorial();
        Assert.True(Common.isTutorial);
        Assert.True(Universe.PanelTutorial.activeSelf);
        Assert.True(Universe.buttonCloseTutorial.gameObject.activeSelf);
        Assert.False(Universe.buttonSetup.gameObject.activeSelf);
        Assert.Equal(0, Step());

        // The first steps advance on time alone, with about four seconds each.
        Run("wait 4.1");
        Assert.Equal(1, Step());
        Assert.Equal(4, Object.FindObjectsOfType<SolarSystem>().Length);
        Run("wait 4");
        Assert.Equal(2, Step());

        // The drag is the player action that moves the tutorial from step 2 to step 3.
        Run("wait 5", "drag -1 -2 1 0");
        Assert.Equal(3, Step());
        Run("wait 3.1");
        Assert.Equal(4, Step());

        // The tutorial never ends in a win or a loss, and its AI stays still.
        Run("wait 30");
        Assert.False(Shown("PanelWin") || Shown("PanelLose"));
        Assert.All(Object.FindObjectsOfType<SolarSystem>().Where(s => s.IsAIOwner), s => Assert.Equal(1, s.GetNumberOfSuns()));

        // Three black holes end it with the tutorial's achievement, the only one it reports.
        for (int system = 1; system <= 3; system++)
        {
            SunCore enemy = Sun(system, 0);
            // Each attack is sent from system 0, repeating until this enemy sun reports itself
            // destroyed.
            while (!enemy.GetIsDestroyed())
            {
                enemy.SufferQuantumAttack(System(0));
            }
        }
        Run("wait 0.1");
        Assert.Equal(11, Step());
        // Assert.Single fails if the log holds more than one progress report.
        Assert.Equal("GPG ReportProgress YOUR_ACHIEVEMENT_ID_TUTORIAL = 100", Assert.Single(Log, l => l.StartsWith("GPG ReportProgress")));
    }

    [Fact]
    public void TheDemoScenesPlayOneAfterTheOtherToTheEnd()
    {
        StartTutorial();
        Run("wait 1", "press TutorialDemo", "wait 0.1");
        Assert.Equal("Tutorial00", Player.ActiveScene);

        // Demo 1 founds a sun at (0, 2) with quanta from the home sun.
        Run("wait 5");
        Assert.Equal(2, System(0).GetNumberOfSuns());
        Assert.Equal(new Vector2(0f, 2f), (Vector2)System(0).GetSunByID(1).transform.position);

        // Demo 2 box-selects quanta with a drag and taps to found a sun at (0, 3).
        Until(() => Player.ActiveScene == "Tutorial01", 12f);
        // The demo has to select quanta before it founds the sun, so these waits run in that
        // order.
        Until(() => Demo.IsAtLeastOneQuantumSelected(), 8f);
        Until(() => System(0).GetNumberOfSuns() == 2, 2f);
        Assert.Equal(new Vector2(0f, 3f), (Vector2)System(0).GetSunByID(1).transform.position);
        Assert.Equal(Common.TypeOfSwarm.ADDSUN, Assert.Single(Demo.GetSwarms(System(0))).GetTypeOfSwarm());

        string[] scenes = { "Tutorial02", "Tutorial03", "Tutorial04", "Tutorial05", "Tutorial06", "Tutorial07" };
        foreach (string scene in scenes)
        {
            // Polls one second at a time, allowing up to 60 seconds for each scene to appear in
            // the listed order.
            for (int second = 0; second < 60 && Player.ActiveScene != scene; second++)
            {
                Run("wait 1");
            }
            Assert.Equal(scene, Player.ActiveScene);
        }
        // Closing the tutorial from the last demo returns the player to Intro.
        Run("press CloseTutorial", "wait 0.1");
        Assert.Equal("Intro", Player.ActiveScene);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void TheAttackDemoTapsTheEnemySunWithTheSelectedQuanta()
    {
        // Starts the attack demo directly, skipping the menus and the earlier demos.
        Host.Start("Tutorial03");
        Until(() => Demo.IsAtLeastOneQuantumSelected(), 8f);
        Until(() => Demo.GetSwarms(System(0)).Any(), 2f);
        Swarm attack = Assert.Single(Demo.GetSwarms(System(0)));
        Assert.Equal(Common.TypeOfSwarm.ATTACK, attack.GetTypeOfSwarm());
        // The swarm's target must be sun 0 of system 1.
        Assert.Equal(System(1).GetSunByID(0), attack.GetDestinationSun());
        Assert.True(Common.isTutorial);
        Assert.Empty(Exceptions);
    }
}
