/*
 * Tests the intro scene's menus: the tap-to-continue panel, the chapter's level locks, the rating
 * prompt that appears on every fifth visit, and the setup, feedback and quit buttons. Each scene
 * reload counts as one visit.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The intro menu.</summary>
public class IntroTests : GameTest
{
    private static Level LevelButton(Common.Constellation level)
    {
        // Single throws unless exactly one Level has that ID.
        return Object.FindObjectsOfType<Level>().Single(l => l.levelID == (int)level);
    }

    [Fact]
    public void TapToContinueOpensTheMenuAndTheChapterLocksLevelsAboveTheLastPassed()
    {
        // With 2 stored as the last level passed, CANCER, ARIES and LIBRA are open, and LEO is
        // locked and not interactable.
        PlayerPrefs.SetInt("LastLevelPassed", 2);
        Host.Start("Intro");
        Run("wait 0.1");
        Assert.True(Object.FindObjectOfType<IntroManager>().TapText.activeSelf);
        Run("press PanelIntro");
        Assert.True(Shown("PanelMenu"));
        Assert.False(GameObject.FindObjectOfType<IntroManager>().PanelIntro.activeSelf);

        Run("press SinglePlayer", "press Chapter0");
        Assert.True(Shown("PanelViaLactea"));
        foreach (Common.Constellation open in new[] { Common.Constellation.CANCER, Common.Constellation.ARIES, Common.Constellation.LIBRA })
        {
            Assert.False(LevelButton(open).Lock.activeSelf);
            Assert.True(LevelButton(open).GetComponent<Button>().interactable);
        }
        Level locked = LevelButton(Common.Constellation.LEO);
        Assert.True(locked.Lock.activeSelf);
        Assert.False(locked.GetComponent<Button>().interactable);
        Assert.Equal("LEO", locked.Title.GetComponent<Text>().text);
        Assert.Equal("LEO", locked.Costellation.sprite.name);

        // Pressing the locked LEO button starts no level, so the scene stays Intro.
        Run("press LEO", "wait 0.1");
        Assert.Equal("Intro", Player.ActiveScene);
    }

    [Fact]
    public void EveryFifthVisitAsksForARatingUntilNoThanks()
    {
        Host.Start("Intro");
        Run("wait 0.1", "press PanelIntro");
        // The first start plus three reloads make four visits, each of which shows the main menu.
        for (int visit = 2; visit <= 4; visit++)
        {
            Run("scene Intro", "wait 0.1");
            Assert.True(Shown("PanelMenu"));
        }
        // The fifth visit shows the rating panel instead of the menu.
        Run("scene Intro", "wait 0.1");
        Assert.True(Object.FindObjectOfType<IntroManager>().PanelRate.activeSelf);
        Assert.False(Object.FindObjectOfType<IntroManager>().PanelMenu.activeSelf);

        Run("press NoThanks");
        Assert.False(Object.FindObjectOfType<IntroManager>().PanelRate.activeSelf);
        Assert.True(Shown("PanelMenu"));
        // After NoThanks, visits 6 to 11 never show the rating panel again, including the tenth.
        for (int visit = 6; visit <= 11; visit++)
        {
            Run("scene Intro", "wait 0.1");
            Assert.False(Object.FindObjectOfType<IntroManager>().PanelRate.activeSelf);
        }
    }

    [Fact]
    public void SetupFeedbackAndQuit()
    {
        Host.Start("Intro");
        Run("wait 0.1", "press PanelIntro", "press Setup");
        Assert.True(Shown("PanelSetup"));
        Assert.False(Shown("PanelMenu"));
        Run("press BackFromSetup");
        Assert.True(Shown("PanelMenu"));

        Run("press Feedback");
        Assert.True(Object.FindObjectOfType<IntroManager>().PanelFeedback.activeSelf);
        Run("press CancelFeedback");
        Assert.False(Object.FindObjectOfType<IntroManager>().PanelFeedback.activeSelf);

        Run("press Quit");
        // Quit only sets Player.QuitRequested, which the test reads.
        Assert.True(Player.QuitRequested);
    }
}
