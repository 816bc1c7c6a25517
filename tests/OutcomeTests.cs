/*
 * Drives a CANCER level to its end by destroying suns directly, then checks the win and lose
 * panels, the saved progress, the scores and achievements posted, the analytics events, and the
 * exit and share buttons. Defeat and WinCancer build the end state that the tests then assert on.
 * System 0 is the player's and systems 1 to 3 are the enemies.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Win or lose, and sharing a win.</summary>
public class OutcomeTests : GameTest
{
    /// <summary>Wears a system's suns down the way arriving attack quanta do, until each is destroyed.</summary>
    private static void Defeat(int system, int attacker)
    {
        // Iterates a copy of the sun list, so the loop is unaffected if the system's list changes
        // while its suns are destroyed.
        foreach (GameObject sun in System(system).ListOfSuns.ToList())
        {
            SunCore core = sun.GetComponentInChildren<SunCore>();
            // Attacks repeat one at a time from the attacker's system until the core reports
            // itself destroyed, however many hits that takes.
            while (!core.GetIsDestroyed())
            {
                core.SufferQuantumAttack(System(attacker));
            }
        }
    }

    /// <summary>Plays the first level and beats its three enemy systems.</summary>
    private static void WinCancer()
    {
        PlayLevel(Common.Constellation.CANCER);
        Run("wait 2");
        // This is checked before any sun falls, so the win seen later comes from the defeats and
        // not from time passing.
        Assert.False(Shown("PanelWin"));
        Defeat(1, 0);
        Defeat(2, 0);
        Defeat(3, 0);
        // The extra 1.1 s gives the outcome panel time to appear before the caller asserts on it.
        Run("wait 1.1");
    }

    [Fact]
    public void BeatingEveryEnemySystemWinsSavesTheNextLevelAndPostsTheResult()
    {
        WinCancer();
        Assert.True(Shown("PanelWin"));
        Assert.False(Shown("PanelLose"));
        Assert.Equal(1, PlayerPrefsManager.GetLastLevelPassed());
        Assert.True(PlayGamesPlatform.Instance.Scores.ContainsKey("YOUR_LEADERBOARD_ID_CANCER"));
        // One level passed gives both the saved last level and the level-reached score a value of
        // 1.
        Assert.Equal(1, PlayGamesPlatform.Instance.Scores["YOUR_LEADERBOARD_ID_LEVEL_REACHED"]);
        Assert.Contains("YOUR_ACHIEVEMENT_ID_FIRST_WIN", PlayGamesPlatform.Instance.UnlockedAchievements);
        Assert.Contains("YOUR_ACHIEVEMENT_ID_FIVE_MINUTES", PlayGamesPlatform.Instance.UnlockedAchievements);
        Assert.Contains(Log, l => l.StartsWith("GA LogEvent LEVEL / CONSTPASSED / 000CANCER"));

        // Exit shows an interstitial and goes back to the intro, at the chapter with the next level open.
        Run("press ExitWin", "wait 0.1");
        Assert.Contains(Log, l => l.Contains("interstitial") && l.EndsWith("shown"));
        Assert.Equal("Intro", Player.ActiveScene);
        Assert.True(Shown("PanelViaLactea"));
        // Because pressing ARIES loads Game, the level after CANCER is shown to be open.
        Assert.Contains("pressed ARIES", Run("press ARIES"));
        Assert.Equal("Game", Player.ActiveScene);
    }

    [Fact]
    public void LosingEveryPlayerSunShowsTheLosePanelAndSavesNothing()
    {
        PlayLevel(Common.Constellation.CANCER);
        Run("wait 2");
        Defeat(0, 1);
        Run("wait 1.1");

        Assert.True(Shown("PanelLose"));
        Assert.False(Shown("PanelWin"));
        Assert.Equal(0, PlayerPrefsManager.GetLastLevelPassed());
        Assert.Contains(Log, l => l.StartsWith("GA LogEvent LEVEL / CONSTFAILED / 000CANCER"));
        Run("press ExitLose", "wait 0.1");
        Assert.Equal("Intro", Player.ActiveScene);
    }

    [Fact]
    public void AWinIsSharedOnFacebookAndTheGameReturnsToTheIntro()
    {
        WinCancer();
        Run("press Share", "wait 0.2");
        Assert.Equal("Game", Player.ActiveScene);
        Run("wait 0.2");

        string share = Assert.Single(Log, l => l.StartsWith("Facebook ShareLink"));
        Assert.Contains("I've just won in constellation CANCER!", share);
        Assert.Contains("http://i.imgur.com/9l1ncZ0.png", share);
        Assert.Equal("Intro", Player.ActiveScene);
    }
}
