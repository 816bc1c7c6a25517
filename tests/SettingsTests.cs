/*
 * Changes settings through the setup buttons, in the intro or inside a level, and checks both the
 * saved preference and its effect on the running game. The effects checked are the sun corona
 * particles, the background animator, the player's sun textures, the label texts, the audio volume
 * and the music cycle. Several checks start a CANCER level after the change to see it applied in a
 * new scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The settings are saved and applied.</summary>
public class SettingsTests : GameTest
{
    [Fact]
    public void TheGraphicsLevelSetsTheSunsCoronaAndTheBackground()
    {
        PlayLevel(Common.Constellation.CANCER);
        Run("press ButtonSetup", "press GraphicsLow");
        Assert.Equal(Common.GraphicsLevel.LOW, PlayerPrefsManager.GetGraphicsLevel());
        // LOW caps each sun's corona at 10 particles and stops the background animation; the true
        // argument also finds particle systems on inactive objects.
        Assert.All(Universe.GetComponentsInChildren<SunCore>(), s => Assert.Equal(10, s.SunCorona.GetComponentInChildren<ParticleSystem>(true).maxParticles));
        Assert.False(Universe.UniverseBackground.GetComponent<Animator>().enabled);

        Run("press GraphicsMedium");
        Assert.All(Universe.GetComponentsInChildren<SunCore>(), s => Assert.Equal(30, s.SunCorona.GetComponentInChildren<ParticleSystem>(true).maxParticles));
        Assert.True(Universe.UniverseBackground.GetComponent<Animator>().enabled);
        // The selected-level label is read only after 0.3 s, and its text spans three lines.
        Run("wait 0.3");
        Assert.Equal("GRAPHICS\nLEVEL\nMEDIUM", Text("GraphicsLevelSelected"));
    }

    [Fact]
    public void TheSunColourChosenInTheIntroIsThePlayersAtTheNextLevel()
    {
        Host.Start("Intro");
        Run("wait 0.1", "press PanelIntro", "press Setup", "press Sun2");
        Assert.Equal(2, PlayerPrefsManager.GetSunColor());
        // Only the player's system 0 takes colour 2 for both sun and quantum; the enemy systems
        // keep their sun0 and sun1 textures.
        Run("press BackFromSetup", "press SinglePlayer", "press Chapter0", "press CANCER", "wait 0.02");

        Assert.Equal("Suns/sun2", System(0).sunTexture.name);
        Assert.Equal("Quantums/quantum2", System(0).quantumTexture.name);
        Assert.Equal("Suns/sun0", System(2).sunTexture.name);
        Assert.Equal("Suns/sun1", System(1).sunTexture.name);
    }

    [Fact]
    public void SelectionDifficultyAndSoundAreSavedAndShown()
    {
        Host.Start("Intro");
        Run("wait 0.1", "press PanelIntro", "press Setup");
        Assert.Equal("SELECT", Text("QuantumSelectionText"));
        Assert.Equal("MULTIPLE", Text("SunSelectionText"));

        // Quantum and sun selection are coupled: FIXED forces SINGLE, and choosing MULTIPLE suns
        // switches quantum selection back to SEL.
        Run("press QuantumFixed");
        Assert.Equal(Common.QuantumSelection.FIXED, PlayerPrefsManager.GetQuantumSelection());
        Assert.Equal(Common.SunSelection.SINGLE, PlayerPrefsManager.GetSunSelection());
        Assert.Equal("FIXED", Text("QuantumSelectionText"));
        Assert.Equal("SINGLE", Text("SunSelectionText"));
        Run("press SunMultiple");
        Assert.Equal(Common.QuantumSelection.SEL, PlayerPrefsManager.GetQuantumSelection());

        Run("press DifficultHard");
        Assert.Equal(Common.DifficultSelection.HARD, PlayerPrefsManager.GetDifficultSelection());
        Assert.Equal("HARD", Text("DifficultText"));

        // Mute toggles: the first press sets the volume to 0 and the second restores it to 1, each
        // with its own label.
        Run("press Mute");
        Assert.True(PlayerPrefsManager.GetMute());
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("SOUND OFF", Text("MuteText"));
        Run("press Mute");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal("SOUND ON", Text("MuteText"));
    }

    [Fact]
    public void TheMusicCyclePlaysItsThreeTracksInTurn()
    {
        Host.Start("Intro");
        Run("wait 0.1", "press PanelIntro", "press Setup", "press MusicCycle");
        Assert.True(PlayerPrefsManager.GetCycle());
        Run("press BackFromSetup", "press SinglePlayer", "press Chapter0", "press CANCER", "wait 0.1");

        AudioSource cycle = Universe.audioSourceAmbientCycle;
        MusicCycler cycler = cycle.GetComponent<MusicCycler>();
        Assert.True(cycle.isPlaying);
        Assert.Same(cycler.music1, cycle.clip);
        Assert.False(Universe.audioSourceAmbient2.isPlaying);
        // Waiting one track length plus 0.1 s must move the cycler from its first clip to its
        // second.
        Run("wait " + (cycler.music1.length + 0.1f));
        Assert.Same(cycler.music2, cycle.clip);
    }

    [Fact]
    public void TheMuteButtonInALevelSilencesTheGameAndIsRemembered()
    {
        PlayLevel(Common.Constellation.CANCER);
        Run("press ButtonAudio");
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(PlayerPrefsManager.GetMute());
        // After a restart the mute is read back from prefs, so the toggle's On object is inactive
        // and the volume is still 0.
        Run("press ButtonMenu", "press Restart", "wait 0.1");
        Assert.False(Object.FindObjectOfType<UIToggleAudio>().On.activeSelf);
        Assert.Equal(0f, AudioListener.volume);
    }
}
