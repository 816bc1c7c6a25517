/*
 * Wraps Google Play Games sign-in, leaderboards, achievements and real-time multiplayer behind one
 * shared object reached through Instance. ActivateGPG must run first. It configures and activates
 * the Play Games platform so the Social calls used elsewhere route to it, signs the player in,
 * copies the player's level-reached leaderboard score into PlayerPrefsManager and raises
 * OnActivationCompleted. Game code posts results through GPGForWinner, GPGSetLevelReached and the
 * Post_achievement_ helpers, which all funnel into PostReportScore and PostAchievements. For
 * matches, this object is passed as the room listener, and each listener callback is re-raised as
 * a C# event.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using System;
using System.Runtime.ExceptionServices;
using UnityEngine.Advertisements;

public class GPGManager : RealTimeMultiplayerListener
{
    public Texture2D savedImage;
    private bool mSaving = false;
    private bool isActive = false;
    /// <summary>
    /// Cleared by QuickGame and set by OnRoomSetupProgress at the moment it opens the waiting-room
    /// UI.
    /// </summary>
    private bool showingWaitingRoom = false;
    /// <summary>
    /// Copied from QuickGame's argument; while it is false, room setup progress never opens the
    /// waiting-room UI.
    /// </summary>
    private bool showDefaultWaitingUI = false;
    /// <summary>
    /// Created eagerly when the type is first used. Instance always returns this same object, and
    /// the helper methods below call through it.
    /// </summary>
    private static GPGManager sInstance = new GPGManager();
    // events
    public delegate void ActivationCompletedEventHandler(bool result);
    /// <summary>
    /// Raised from the sign-in callback in ActivateGPG, carrying whether authentication succeeded.
    /// </summary>
    public event ActivationCompletedEventHandler OnActivationCompleted;
    public delegate void RoomConnectedEventHandler();
    public event RoomConnectedEventHandler OnRoomConnected;
    public delegate void LeftRoomEventHandler();
    public event LeftRoomEventHandler OnLeftRoom;
    public delegate void OnParticipantLeftEventHandler(Participant participant);
    public event OnParticipantLeftEventHandler OnParticipantLeft;
    public delegate void PeersConnectedEventHandler(string[] participantIds);
    public event PeersConnectedEventHandler OnPeersConnected;
    public delegate void PeersDisconnectedEventHandler(string[] participantIds);
    public event PeersDisconnectedEventHandler OnPeersDisconnected;
    public delegate void RealTimeMessageReceivedEventHandler(string senderId, byte[] data);
    /// <summary>
    /// Raised for each incoming real-time message, with the sender ID and the raw bytes.
    /// </summary>
    public event RealTimeMessageReceivedEventHandler OnRealTimeMessageReceived;


    //"General" methods
    public static GPGManager Instance {
        get {
            return sInstance;
        }
    }

    /// <summary>
    /// Registered as the invitation delegate when ActivateGPG builds the client configuration.
    /// </summary>
    public void OnInvitationReceived (Invitation invitation, bool shouldAutoAccept) {

    }

    /// <summary>
    /// Reads the Social API's local user, which reflects Play Games sign-in only after ActivateGPG
    /// has made Play Games the active platform.
    /// </summary>
    public bool GetIsAutentichated() {
        return Social.localUser.authenticated;
    }

    public void SignOut() {
        PlayGamesPlatform.Instance.SignOut();
    }

    /// <summary>
    /// Both UI calls go through Social, so they open the Play Games screens only after ActivateGPG
    /// has activated that platform.
    /// </summary>
    public void ShowAchievementsUI() {
        Social.ShowAchievementsUI();
    }

    public void ShowLeaderboardUI() {
        Social.ShowLeaderboardUI();
    }

    /// <summary>
    /// Order matters. The configuration must reach InitializeInstance before Activate, and Activate
    /// must run before Authenticate so that Social.localUser belongs to Play Games. The outcome
    /// arrives asynchronously through OnActivationCompleted.
    /// </summary>
    public void ActivateGPG () {
        // instanciate builder
        PlayGamesClientConfiguration config = new
            PlayGamesClientConfiguration.Builder()
        .WithInvitationDelegate(OnInvitationReceived)
        .Build();
        // Initialize Play Games
        PlayGamesPlatform.InitializeInstance(config);
        // Recommended to turn on debugging while building your game
        PlayGamesPlatform.DebugLogEnabled = true;
        // Activate the Play Games platform (set the static instance variable value)
        PlayGamesPlatform.Activate();

        // The callback runs when sign-in finishes, and isActive keeps its outcome on this object.
        Social.localUser.Authenticate((bool success) => {
            
            isActive = success;
            
            // The leaderboard load is started whether or not sign-in succeeded.
            Instance.GPGLoadLevelPassedAsync();

            // The null check lets activation finish when nothing has subscribed.
            if (OnActivationCompleted != null) {
                OnActivationCompleted (isActive);
            }
        });
        
        
    }  

    /// <summary>
    /// hashID is the leaderboard ID. The completion result is discarded and any exception thrown
    /// while starting the report is swallowed, so callers get no feedback on whether the score was
    /// posted.
    /// </summary>
    public void PostReportScore (int score, string hashID) {
        try {
            Social.ReportScore(score, hashID, (bool success) => {
            });

        } catch (Exception ex) {

        }
    }

    /// <summary>
    /// Returns false during the tutorial, for every achievement but the tutorial's own, or if
    /// starting the report throws; otherwise it returns true even when the player is not signed in
    /// and nothing was sent.
    /// </summary>
    public bool PostAchievements(string hashID) {
        // This is the same ID that Post_achievement_tutorial posts, so while Common.isTutorial is
        // set only that helper gets through.
        if (Common.isTutorial && hashID != "YOUR_ACHIEVEMENT_ID_TUTORIAL") {
            return false;
        } else {
            try {
                // the post achievements method will only be called if the player is authenticated
                //first we check if the player is signed in
                if (Social.localUser.authenticated) {
                    // Unlock the achievemnts (where they will appear on the achievements screen of Google Play Games.
                    Social.ReportProgress(hashID, 100.0, (bool success) => {
                        if (!success) {

                        }
                    });
                }
                // Reached right after the report is started and before its callback runs, so true
                // says nothing about whether the server accepted it.
                return true;
            } catch (Exception ex) {
                return false;
            }
        }

    }

    /// <summary>
    /// Opens the platform invitation screen for exactly numberOfOpponents other players, because
    /// the same value is passed as both minimum and maximum; gameType selects the variant. The
    /// waiting-room flags are not reset here, so OnRoomSetupProgress uses whatever the last
    /// QuickGame left.
    /// </summary>
    public void InviteFriends(int numberOfOpponents, int gameType) {
        // In an unchecked context a negative argument wraps when cast to uint (-1 becomes
        // 4294967295), so callers must pass non-negative values.
        PlayGamesPlatform.Instance.RealTime.CreateWithInvitationScreen((uint)numberOfOpponents, (uint)numberOfOpponents, (uint)gameType, this);

    }

    /// <summary>
    /// Starts automatching for exactly numberOfOpponents opponents in variant gameType, with this
    /// object receiving the room callbacks.
    /// </summary>
    public void QuickGame(int numberOfOpponents, int gameType, bool showDefaultWaitingUI)
    {
        this.showDefaultWaitingUI = showDefaultWaitingUI;
        // Resetting this lets OnRoomSetupProgress open the waiting room again for the new game;
        // without it, a second quick game would never show it.
        showingWaitingRoom = false;
        PlayGamesPlatform.Instance.RealTime.CreateQuickGame((uint)numberOfOpponents, (uint)numberOfOpponents, (uint)gameType, this);
    }

    /// <summary>
    /// Sends to every participant in the current room; reliable selects guaranteed delivery instead
    /// of the unreliable channel.
    /// </summary>
    public void SendMessage(bool reliable, byte[] message) {
        PlayGamesPlatform.Instance.RealTime.SendMessageToAll(reliable, message);
    }

    // Leaderboards
    public void GPGSetLevelReached(Int32 value) {
        // GPGLoadLevelPassedAsync reads this same leaderboard back into PlayerPrefs.
        Instance.PostReportScore(value, "YOUR_LEADERBOARD_ID_LEVEL_REACHED");
    }
    /// <summary>
    /// Requests one all-time entry centred on the player from the social collection and stores the
    /// player's score as the last passed level. For example, a score of 12 becomes
    /// SetLastLevelPassed(12), which makes CustomMessage query its server because 12 &gt; 5.
    /// </summary>
    public void GPGLoadLevelPassedAsync() {
        
        PlayGamesPlatform.Instance.LoadScores("YOUR_LEADERBOARD_ID_LEVEL_REACHED", LeaderboardStart.PlayerCentered, 1, LeaderboardCollection.Social,
            LeaderboardTimeSpan.AllTime, (LeaderboardScoreData data) => {
                // A null result or a missing player score leaves the stored level unchanged.
                if (data != null) {
                    if (data.PlayerScore != null) {
                        int livelloRaggiunto = (int)data.PlayerScore.value;
                        PlayerPrefsManager.SetLastLevelPassed(livelloRaggiunto);
                    }
                }
            });
    }

    /// <summary>
    /// Called after a win with the constellation played and the elapsed time in seconds. It posts
    /// the first-win achievement, adds the five-minute achievement when the time qualifies, and
    /// posts the time on that constellation's leaderboard.
    /// </summary>
    public void GPGForWinner(Common.Constellation level, float timer) {
        // Converts seconds to milliseconds. For example, 245.5 becomes 245500, which is below
        // 300000 (five minutes), so the five-minute achievement is also posted; 312 becomes 312000
        // and does not qualify.
        timer = timer * 1000;
        // Posted on every win. During the tutorial PostAchievements rejects it, and its result is
        // ignored here.
        Post_achievement_first_win();
        if (timer<300000) {
            Post_achievement_five_minutes();
        }

        // Each case posts the same millisecond time, truncated by the int cast (245500.7 becomes
        // 245500), to the leaderboard named after the constellation.
        switch (level) {
            case Common.Constellation.CANCER: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_CANCER");
                    break;
                }
            case Common.Constellation.ARIES: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_ARIES");
                    break;
                }
            case Common.Constellation.LIBRA: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_LIBRA");
                    break;
                }
            case Common.Constellation.LEO: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_LEO");
                    break;
                }
            case Common.Constellation.TAURUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_TAURUS");
                    break;
                }
            case Common.Constellation.GEMINI: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_GEMINI");
                    break;
                }
            case Common.Constellation.SCORPIO: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_SCORPIO");
                    break;
                }
            case Common.Constellation.VIRGO: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_VIRGO");
                    break;
                }
            case Common.Constellation.CAPRICORN: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_CAPRICORN");
                    break;
                }
            case Common.Constellation.AQUARIUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_AQUARIUS");
                    break;
                }
            case Common.Constellation.PISCES: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_PISCES");
                    break;
                }
            case Common.Constellation.SAGITTARIUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_SAGITTARIUS");
                    break;
                }
            case Common.Constellation.ANDROMEDA: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_ANDROMEDA");
                    break;
                }
            case Common.Constellation.CIGNUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_CIGNUS");
                    break;
                }
            case Common.Constellation.LUPUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_LUPUS");
                    break;
                }
            case Common.Constellation.CETUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_CETUS");
                    break;
                }
            case Common.Constellation.CANIS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_CANIS");
                    break;
                }
            case Common.Constellation.ORION: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_ORION");
                    break;
                }
            case Common.Constellation.URSA: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_URSA");
                    break;
                }
            case Common.Constellation.CENTAURUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_CENTAURUS");
                    break;
                }
            case Common.Constellation.PEGASUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_PEGASUS");
                    break;
                }
            case Common.Constellation.DRACO: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_DRACO");
                    break;
                }
            case Common.Constellation.HERCULES: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_HERCULES");
                    break;
                }
            case Common.Constellation.HYDRA: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_HYDRA");
                    break;
                }
            case Common.Constellation.COLUMBA: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_COLUMBA");
                    break;
                }
            case Common.Constellation.PHOENIX: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_PHOENIX");
                    break;
                }
            case Common.Constellation.CAMEL: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_CAMEL");
                    break;
                }
            case Common.Constellation.GRUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_GRUS");
                    break;
                }
            case Common.Constellation.HYDRUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_HYDRUS");
                    break;
                }
            case Common.Constellation.COMA: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_COMA");
                    break;
                }
            case Common.Constellation.LYNX: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_LYNX");
                    break;
                }
            case Common.Constellation.PAVO: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_PAVO");
                    break;
                }
            case Common.Constellation.VOLANS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_VOLANS");
                    break;
                }
            case Common.Constellation.SCULPTOR: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_SCULPTOR");
                    break;
                }
            case Common.Constellation.MONOCEROS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_MONOCEROS");
                    break;
                }
            case Common.Constellation.VULPECULA: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_VULPECULA");
                    break;
                }
            case Common.Constellation.LOCIS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_LOCIS");
                    break;
                }
            case Common.Constellation.SPIRALIS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_SPIRALIS");
                    break;
                }
            case Common.Constellation.OCULUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_OCULUS");
                    break;
                }
            case Common.Constellation.SUILLO: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_SUILLO");
                    break;
                }
            case Common.Constellation.BOTRUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_BOTRUS");
                    break;
                }
            case Common.Constellation.RAMUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_RAMUS");
                    break;
                }
            case Common.Constellation.AMPHORA: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_AMPHORA");
                    break;
                }
            case Common.Constellation.ARCUM: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_ARCUM");
                    break;
                }
            case Common.Constellation.AQUILA: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_AQUILA");
                    break;
                }
            case Common.Constellation.CADUCEO: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_CADUCEO");
                    break;
                }
            case Common.Constellation.FULGUR: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_FULGUR");
                    break;
                }
            case Common.Constellation.TESTUDO: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_TESTUDO");
                    break;
                }
            case Common.Constellation.GLADIO: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_GLADIO");
                    break;
                }
            case Common.Constellation.EQUUM: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_EQUUM");
                    break;
                }
            case Common.Constellation.TRIDENTEM: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_TRIDENTEM");
                    break;
                }
            case Common.Constellation.ROSTRUM: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_ROSTRUM");
                    break;
                }
            case Common.Constellation.FONS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_FONS");
                    break;
                }
            case Common.Constellation.CATAPULTAM: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_CATAPULTAM");
                    break;
                }
            case Common.Constellation.SQUID: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_SQUID");
                    break;
                }
            case Common.Constellation.GLADIATOR: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_GLADIATOR");
                    break;
                }
            case Common.Constellation.RINOCEROTIS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_RINOCEROTIS");
                    break;
                }
            case Common.Constellation.ARATRUM: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_ARATRUM");
                    break;
                }
            case Common.Constellation.ARCHIPENDOLO: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_ARCHIPENDOLO");
                    break;
                }
            case Common.Constellation.TEMPUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_TEMPUS");
                    break;
                }
            case Common.Constellation.RADIUM: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_RADIUM");
                    break;
                }
            case Common.Constellation.PRAESIDIUM: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_PRAESIDIUM");
                    break;
                }
            case Common.Constellation.TUTUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_TUTUS");
                    break;
                }
            case Common.Constellation.TANTUM: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_TANTUM");
                    break;
                }
            case Common.Constellation.SPECULO: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_SPECULO");
                    break;
                }
            case Common.Constellation.PARS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_PARS");
                    break;
                }
            case Common.Constellation.CHAOS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_CHAOS");
                    break;
                }
            case Common.Constellation.CENTRUM: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_CENTRUM");
                    break;
                }
            case Common.Constellation.ORBITING: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_ORBITING");
                    break;
                }
            case Common.Constellation.ANNULOS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_ANNULOS");
                    break;
                }
            case Common.Constellation.AEQUALIS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_AEQUALIS");
                    break;
                }
            case Common.Constellation.TERMINUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_TERMINUS");
                    break;
                }
            case Common.Constellation.MAXIMUS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_MAXIMUS");
                    break;
                }
            case Common.Constellation.ATPAR: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_ATPAR");
                    break;
                }
            case Common.Constellation.INCOMMODUM: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_INCOMMODUM");
                    break;
                }
            case Common.Constellation.TURBA: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_TURBA");
                    break;
                }
            case Common.Constellation.UTRIMQUE: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_UTRIMQUE");
                    break;
                }
            case Common.Constellation.STELLA: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_STELLA");
                    break;
                }
            case Common.Constellation.CLEPSYDRIS: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_CLEPSYDRIS");
                    break;
                }
            case Common.Constellation.VACUUM: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_VACUUM");
                    break;
                }
            case Common.Constellation.AEQUALITER: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_AEQUALITER");
                    break;
                }
            case Common.Constellation.TRIPTYCH: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_TRIPTYCH");
                    break;
                }
            case Common.Constellation.CURVAM: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_CURVAM");
                    break;
                }
            case Common.Constellation.TEMERE: {
                    Instance.PostReportScore((int)timer, "YOUR_LEADERBOARD_ID_TEMERE");
                    break;
                }
            // A constellation without a case, including any later added to Common.Constellation,
            // reports no time, although the achievements above have already been posted.
            default:
                break;
        }



    }

    // Achievements utils methods

    public bool Post_achievement_first_win() {
        // Returns PostAchievements' result, unlike the other helpers below, which discard it.
        return Instance.PostAchievements("YOUR_ACHIEVEMENT_ID_FIRST_WIN");
    }

    /// <summary>
    /// Each helper from here on posts one fixed achievement ID at full progress through
    /// PostAchievements, so each is blocked during the tutorial and skipped when the player is not
    /// signed in.
    /// </summary>
    public void Post_achievement_five_minutes() {
        Instance.PostAchievements("YOUR_ACHIEVEMENT_ID_FIVE_MINUTES");
    }

    public void Post_achievement_lost_a_sun() {
        Instance.PostAchievements("YOUR_ACHIEVEMENT_ID_LOST_A_SUN");
    }

    public void Post_achievement_max() {
        Instance.PostAchievements("YOUR_ACHIEVEMENT_ID_MAX");
    }

    public void Post_achievement_sun_expanded() {
        Instance.PostAchievements("YOUR_ACHIEVEMENT_ID_SUN_EXPANDED");
    }

    public void Post_achievement_black_hole() {
        Instance.PostAchievements("YOUR_ACHIEVEMENT_ID_BLACK_HOLE");
    }

    public void Post_achievement_five_suns() {
        Instance.PostAchievements("YOUR_ACHIEVEMENT_ID_FIVE_SUNS");
    }

    public void Post_achievement_zodiacus() {
        Instance.PostAchievements("YOUR_ACHIEVEMENT_ID_ZODIACUS");
    }

    public void Post_achievement_tolemaeus() {
        Instance.PostAchievements("YOUR_ACHIEVEMENT_ID_TOLEMAEUS");
    }

    public void Post_achievement_orbitus() {
        Instance.PostAchievements("YOUR_ACHIEVEMENT_ID_ORBITUS");
    }

    public void Post_achievement_einsteinrosen() {
        Instance.PostAchievements("YOUR_ACHIEVEMENT_ID_EINSTEINROSEN");
    }

    public void Post_achievement_magnetar() {
        Instance.PostAchievements("YOUR_ACHIEVEMENT_ID_MAGNETAR");
    }
    /// <summary>
    /// This is the only achievement that PostAchievements lets through while Common.isTutorial is
    /// set.
    /// </summary>
    public void Post_achievement_tutorial() {
        Instance.PostAchievements("YOUR_ACHIEVEMENT_ID_TUTORIAL");
    }

    #region Real Time Multiplayer Methods

    /// <summary>
    /// May fire many times while the room fills; showingWaitingRoom makes the waiting-room UI open
    /// only once for each quick game.
    /// </summary>
    void RealTimeMultiplayerListener.OnRoomSetupProgress(float percent)
    {
        // percent itself is not used; only the two flags decide whether the UI opens.
        if (showDefaultWaitingUI && !showingWaitingRoom)
        {
            showingWaitingRoom = true;
            PlayGamesPlatform.Instance.RealTime.ShowWaitingRoomUI();
        }
    } 

    /// <summary>
    /// Subscribers are notified only when the room connected; a failed setup is not forwarded.
    /// </summary>
    void RealTimeMultiplayerListener.OnRoomConnected(bool success)
    {
            if (success && OnRoomConnected != null)
            {
                OnRoomConnected();
            }
    }

    /// <summary>
    /// This forwarder and the ones below raise their event only when something has subscribed, so
    /// callbacks that arrive with no subscriber are dropped.
    /// </summary>
    void RealTimeMultiplayerListener.OnLeftRoom()
    {
        if (OnLeftRoom != null)
        {
            OnLeftRoom();
        }
    }

    /// <summary>
    /// Passes the platform's Participant object through unchanged.
    /// </summary>
    void RealTimeMultiplayerListener.OnParticipantLeft(Participant participant)
    {
        
        if (OnParticipantLeft != null)
        {
            OnParticipantLeft(participant);
        }
    }

    /// <summary>
    /// The participant IDs are forwarded exactly as received.
    /// </summary>
    void RealTimeMultiplayerListener.OnPeersConnected(string[] participantIds)
    {
        if (OnPeersConnected != null)
        {
            OnPeersConnected(participantIds);
        }
    }

    void RealTimeMultiplayerListener.OnPeersDisconnected(string[] participantIds)
    {
        if (OnPeersDisconnected != null)
        {
            OnPeersDisconnected(participantIds);
        }
    }

    /// <summary>
    /// isReliable is dropped here; subscribers see only senderId and the raw bytes.
    /// </summary>
    void RealTimeMultiplayerListener.OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data)
    {
        if (OnRealTimeMessageReceived != null)
        {
            OnRealTimeMessageReceived(senderId, data);
        }
    }
    #endregion
}
