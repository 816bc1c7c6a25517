/*
 * Checks how scenes start: the splash handing over to the intro, every scene loading without
 * exceptions, and a level button building its layout, counting the attempt and picking the ambient
 * music by constellation and theme.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class StartTests : GameTest
{
    [Fact]
    public void SplashLoadsTheIntroMenu()
    {
        // The splash is still showing at 0.2 s, and the intro is active by 0.4 s.
        Host.Start("Splash");
        Run("wait 0.2");
        Assert.Equal("Splash", Player.ActiveScene);
        Run("wait 0.2");
        Assert.Equal("Intro", Player.ActiveScene);
        Assert.NotNull(Object.FindObjectOfType<IntroManager>());
    }

    [Fact]
    public void EverySceneLoadsWithoutAnException()
    {
        Host.Start("Splash");
        foreach (string scene in new[] { "Intro", "Game", "Tutorial00", "Tutorial01", "Tutorial02", "Tutorial03", "Tutorial04", "Tutorial05", "Tutorial06", "Tutorial07" })
        {
            Run("scene " + scene, "wait 3");
            Assert.Equal(scene, Player.ActiveScene);
        }
        // Exceptions collects across all ten scene loads, so one check at the end covers every
        // scene.
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void LevelButtonBuildsItsLayoutCountsTheAttemptAndChoosesMusic()
    {
        PlayerPrefs.SetInt("LastLevelPassed", 3);
        PlayLevel(Common.Constellation.LEO);
        Run("wait 0.1");

        Assert.Equal(Common.Constellation.LEO, Common.constellationToStart);
        // LEO is set up as three systems, with the player's system holding three suns, and its
        // music is the third ambient track.
        Assert.Equal(3, Object.FindObjectsOfType<SolarSystem>().Length);
        Assert.True(System(0).IsPlayerOwner);
        Assert.Equal(3, System(0).GetNumberOfSuns());
        Assert.Equal(2, PlayerPrefsManager.GetAttemptCounter(Common.Constellation.LEO));
        Assert.True(Universe.audioSourceAmbient3.isPlaying);
        Assert.False(Universe.audioSourceAmbient2.isPlaying);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void ChristmasLevelsPlayTheSecondTrack()
    {
        // The Christmas theme switches both the ambient track and the background sprite.
        PlayLevel(Common.Constellation.TREE, "Christmas");
        Run("wait 0.1");

        Assert.True(Universe.audioSourceAmbient2.isPlaying);
        Assert.Equal("Backgrounds/nebula3", Universe.UniverseBackground.sprite.name);
    }
}
