/*
 * Starts the Intro scene or a level and checks the outside services through what they write to the
 * shared log: Play Games sign-in, leaderboards and achievements, real-time multiplayer rooms,
 * banner and interstitial ads, analytics events, and the server message in the intro. Most checks
 * read the last matching log line or count matching lines, so a test that needs only its own lines
 * clears the log first.
 */
using System.Linq;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Play Games, multiplayer, ads, analytics and the server message.</summary>
public class ServiceTests : GameTest
{
    /// <summary>
    /// The manager is looked up on every access, so after a scene reload this returns the newly
    /// loaded Intro's manager rather than one from the unloaded scene.
    /// </summary>
    private static IntroManager Intro { get { return Object.FindObjectOfType<IntroManager>(); } }

    [Fact]
    public void PlayGamesSignsInAndOutShowsItsScreensAndRestoresTheLevelReached()
    {
        Host.Start("Intro");
        // Once the intro panel is pressed the player is expected to be signed in, with only the
        // logged-in frame active.
        Run("wait 0.1", "press PanelIntro");
        Assert.True(Social.localUser.authenticated);
        Assert.True(Intro.FrameGPGLogged.activeSelf);
        Assert.False(Intro.FrameGPGNotLogged.activeSelf);
        Run("press Leaderboard", "press Achievements");
        Assert.Contains(Log, l => l.StartsWith("GPG ShowLeaderboardUI"));
        Assert.Contains(Log, l => l.StartsWith("GPG ShowAchievementsUI"));

        // After logout and 1.1 s, both the social user and the saved signed-in flag must be
        // cleared and the frames swapped back.
        Run("press Logout", "wait 1.1");
        Assert.False(Social.localUser.authenticated);
        Assert.False(PlayerPrefsManager.GetIsGPGSigned());
        Assert.True(Intro.FrameGPGNotLogged.activeSelf);
        Assert.False(Intro.FrameGPGLogged.activeSelf);

        Run("press Login");
        Assert.True(Social.localUser.authenticated);
        Assert.True(Intro.FrameGPGLogged.activeSelf);

        // The level reached goes to the leaderboard and comes back from it on a device that lost it.
        PlayerPrefsManager.SetLastLevelPassed(7);
        PlayerPrefsManager.DeletePlayerPrefs();
        Run("scene Intro", "wait 0.1");
        Assert.Equal(7, PlayerPrefsManager.GetLastLevelPassed());
    }

    [Fact]
    public void TheMultiplayerButtonStaysOffAndAQuickGameLoadsTheGameWithoutALayout()
    {
        Host.Start("Intro");
        // Even with the player signed in, pressing MultiPlayer must not open the multiplayer
        // panel.
        Run("wait 0.1", "press PanelIntro", "press MultiPlayer");
        Assert.True(Social.localUser.authenticated);
        Assert.False(Shown("PanelMultiPlayer"));

        // A room whose setup failed loads nothing.
        ((RealTimeMultiplayerListener)GPGManager.Instance).OnRoomConnected(false);
        Run("wait 0.1");
        Assert.Equal("Intro", Player.ActiveScene);

        // The multiplayer panel's own handlers still create the room and load Game.
        Intro.SetMultiplayerRandom();
        Intro.MultiPlayerGame3();
        Run("wait 0.1");
        Assert.Contains(Log, l => l.StartsWith("GPG CreateQuickGame"));
        Assert.Equal("Game", Player.ActiveScene);
        // A multiplayer start clears the single-player flag and builds no solar systems, so Game
        // opens without a layout.
        Assert.False(Common.gameToStartSinglePlayer);
        Assert.Empty(Object.FindObjectsOfType<SolarSystem>());

        // Each quick game shows the waiting room.
        Run("scene Intro", "wait 0.1");
        Intro.SetMultiplayerRandom();
        Intro.MultiPlayerGame3();
        Run("wait 0.1");
        Assert.Equal("Game", Player.ActiveScene);
        // The count must be exact: one waiting-room line per quick game, none merged or skipped
        // across the reload.
        Assert.Equal(2, Log.Count(l => l == "GPG ShowWaitingRoomUI"));
    }

    [Fact]
    public void AnInvitationGameAlsoConnectsAndLoadsTheGame()
    {
        Host.Start("Intro");
        Run("wait 0.1", "press PanelIntro");
        Intro.SetMultiPlayerInvitation();
        Intro.MultiPlayerGame2();
        Run("wait 0.1");
        Assert.Contains(Log, l => l.StartsWith("GPG CreateWithInvitationScreen"));
        Assert.Equal("Game", Player.ActiveScene);
    }

    /// <summary>What the banner did last: loaded, shown, hidden or destroyed.</summary>
    private string Banner()
    {
        // Takes the last log line about the banner and returns its final word; Last throws
        // InvalidOperationException if no banner line has been logged yet.
        return Log.Last(l => l.StartsWith("AdMob banner")).Split(' ').Last();
    }

    [Fact]
    public void ALevelShowsItsBannerOnItsScheduleAndExitShowsAnInterstitial()
    {
        PlayLevel(Common.Constellation.CANCER);
        Assert.Equal("hidden", Banner());
        Assert.Contains(Log, l => l.StartsWith("AdMob interstitial") && l.EndsWith("loaded"));

        // Shown once the banner has loaded, for 5 s, then again 90 s after the first show.
        Run("wait 0.1");
        Assert.Equal("shown", Banner());
        Run("wait 5");
        Assert.Equal("hidden", Banner());
        // Elapsed times are: shown by 0.1 s, hidden at 5.1 s, still hidden at 89.9 s and shown
        // again at 90.2 s, which brackets the second show at 90 s after the first.
        Run("wait 84.8");
        Assert.Equal("hidden", Banner());
        Run("wait 0.3");
        Assert.Equal("shown", Banner());
        Run("wait 5");
        Assert.Equal("hidden", Banner());

        // A restarted level shows its own banner once: the earlier level's handler is gone.
        Log.Clear();
        Run("press ButtonMenu", "press Restart", "wait 0.1");
        Assert.Single(Log, l => l.StartsWith("AdMob banner") && l.EndsWith("shown"));
        Run("wait 5");
        Assert.Equal("hidden", Banner());

        // Exiting from the in-level menu shows the interstitial, logs the ad request event and
        // returns to the intro on the galaxy panel, not the level menu.
        Run("press ButtonMenu", "press Exit", "wait 0.1");
        Assert.Contains(Log, l => l.StartsWith("AdMob interstitial") && l.EndsWith("shown"));
        Assert.Contains("GA LogEvent ADS / REQUEST / ADMOB = 1", Log);
        Assert.Equal("Intro", Player.ActiveScene);
        Assert.True(Common.LoadLevelMenu == false && Shown("PanelViaLactea"));
    }

    [Fact]
    public void ALevelLogsItsScreenAndItsStartEvent()
    {
        PlayLevel(Common.Constellation.CANCER);
        Assert.Contains("GA LogScreen Game CANCER (version 1.0)", Log);
        Assert.Contains("GA LogEvent LEVEL / START / CANCER = 0", Log);
        Assert.Contains(Log, l => l.StartsWith("Analytics CustomEvent CANCER") && l.Contains("action=START"));
    }

    [Fact]
    public void TheServerMessageShowsOncePerIdAndItsButtonsOpenTheUrlOrClose()
    {
        // A last level passed of 6 is enough for the message to be fetched;
        // NoMessageIsFetchedBeforeLevelSix covers 5.
        PlayerPrefs.SetInt("LastLevelPassed", 6);
        Host.Start("Intro");
        CustomMessage message = Object.FindObjectOfType<CustomMessage>();
        Run("wait 3.1");
        Assert.True(message.UI.activeSelf);
        Assert.Equal("NEW CONSTELLATIONS", message.Title.text);
        Assert.Equal("OPEN", message.Button1.GetComponentInChildren<Text>().text);
        // The message counts as read as soon as it is shown, before any button is pressed.
        Assert.True(PlayerPrefsManager.GetCustomMessageRead("ID1"));

        Run("press MessageButton1");
        Assert.Contains("Application.OpenURL https://example.org/news", Log);
        Assert.False(message.UI.activeSelf);

        // Reloading the intro shows nothing, because ID1 is already marked read.
        Run("scene Intro", "wait 3.1");
        Assert.False(Object.FindObjectOfType<CustomMessage>().UI.activeSelf);

        // Deleting all prefs clears the read flag, and the level passed is set again because
        // DeleteAll removed it too.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("LastLevelPassed", 6);
        Run("scene Intro", "wait 3.1", "press MessageButton2");
        // BUTTON2 is logged with an empty label, hence the two spaces before the equals sign.
        Assert.Contains("GA LogEvent MESSAGE / BUTTON2 /  = 1", Log);
        Assert.Contains(Log, l => l.StartsWith("Analytics CustomEvent BUTTON2 {"));
        Assert.False(Object.FindObjectOfType<CustomMessage>().UI.activeSelf);
    }

    [Fact]
    public void NoMessageIsFetchedBeforeLevelSix()
    {
        PlayerPrefs.SetInt("LastLevelPassed", 5);
        Host.Start("Intro");
        Run("wait 3.1");
        Assert.DoesNotContain(Log, l => l.StartsWith("SUNW querying server"));
        Assert.False(Object.FindObjectOfType<CustomMessage>().UI.activeSelf);
    }
}
