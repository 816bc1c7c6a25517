// Stand-in for the Google Play Games plug-in: signs in at once as a local player and keeps the
// reported scores and unlocked achievements in memory.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        private static PlayGamesPlatform sInstance;

        private readonly PlayGamesLocalUser mLocalUser;
        private readonly Dictionary<string, long> mScores = new Dictionary<string, long>();
        private readonly HashSet<string> mAchievements = new HashSet<string>();
        private bool mActivated;
        private bool mSignedIn;

        private PlayGamesPlatform(PlayGamesClientConfiguration configuration)
        {
            Configuration = configuration;
            mLocalUser = new PlayGamesLocalUser(this);
            RealTime = new RealTimeMultiplayerClient();
        }

        public static bool DebugLogEnabled { get; set; }

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new PlayGamesPlatform(new PlayGamesClientConfiguration.Builder().Build());
                }
                return sInstance;
            }
        }

        public RealTimeMultiplayerClient RealTime { get; private set; }

        /// <summary>Best score reported so far per leaderboard id (larger is better).</summary>
        public IReadOnlyDictionary<string, long> Scores
        {
            get { return mScores; }
        }

        /// <summary>Ids of the achievements unlocked so far.</summary>
        public IReadOnlySet<string> UnlockedAchievements
        {
            get { return mAchievements; }
        }

        public ILocalUser localUser
        {
            get { return mLocalUser; }
        }

        internal PlayGamesClientConfiguration Configuration { get; private set; }

        internal bool SignedIn
        {
            get { return mSignedIn; }
        }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            Debug.Log("GPG InitializeInstance");
            if (sInstance == null)
            {
                sInstance = new PlayGamesPlatform(configuration);
            }
            else
            {
                sInstance.Configuration = configuration;
            }
        }

        public static void Activate()
        {
            Debug.Log("GPG Activate: Social.Active is now Play Games");
            Instance.mActivated = true;
            Social.Active = Instance;
        }

        internal void Authenticate(Action<bool> callback)
        {
            // Signs in at once, with no sign-in UI and no network, and succeeds exactly when
            // Activate has been called. The plug-in can fail, or the user can cancel it.
            mSignedIn = mActivated;
            Debug.Log(mSignedIn
                ? "GPG Authenticate: signed in as the local player"
                : "GPG Authenticate: platform not activated, not signed in");
            if (callback != null)
            {
                callback(mSignedIn);
            }
        }

        public void SignOut()
        {
            Debug.Log("GPG SignOut");
            mSignedIn = false;
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            // Scores go only into this in-memory table, which keeps the highest score per board;
            // nothing is sent to a server as the plug-in does.
            if (mSignedIn)
            {
                long best;
                if (!mScores.TryGetValue(board, out best) || score > best)
                {
                    mScores[board] = score;
                }
            }
            Debug.Log("GPG ReportScore " + board + " = " + score + (mSignedIn ? "" : ": not signed in"));
            if (callback != null)
            {
                callback(mSignedIn);
            }
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (mSignedIn && progress >= 100.0)
            {
                mAchievements.Add(achievementID);
            }
            Debug.Log("GPG ReportProgress " + achievementID + " = " + progress + (mSignedIn ? "" : ": not signed in"));
            if (callback != null)
            {
                callback(mSignedIn);
            }
        }

        public void ShowAchievementsUI()
        {
            Debug.Log("GPG ShowAchievementsUI: " + mAchievements.Count + " unlocked");
        }

        public void ShowLeaderboardUI()
        {
            Debug.Log("GPG ShowLeaderboardUI: " + mScores.Count + " leaderboards with a score");
        }

        public void LoadScores(string leaderboardId, LeaderboardStart start, int rowCount, LeaderboardCollection collection,
            LeaderboardTimeSpan timeSpan, Action<LeaderboardScoreData> callback)
        {
            long best;
            IScore playerScore = null;
            // Returns only the player's own best score from memory and ignores start, rowCount,
            // collection and timeSpan, whereas the plug-in fetches a page of leaderboard scores
            // from the server.
            if (mSignedIn && mScores.TryGetValue(leaderboardId, out best))
            {
                playerScore = new PlayGamesScore(best);
            }
            Debug.Log("GPG LoadScores " + leaderboardId + ": " + (playerScore == null ? "no score" : playerScore.value.ToString()));
            if (callback != null)
            {
                callback(new LeaderboardScoreData(playerScore));
            }
        }
    }

    internal sealed class PlayGamesLocalUser : ILocalUser
    {
        private readonly PlayGamesPlatform mPlatform;

        public PlayGamesLocalUser(PlayGamesPlatform platform)
        {
            mPlatform = platform;
        }

        public bool authenticated
        {
            get { return mPlatform.SignedIn; }
        }

        public void Authenticate(Action<bool> callback)
        {
            mPlatform.Authenticate(callback);
        }
    }

    internal sealed class PlayGamesScore : IScore
    {
        public PlayGamesScore(long value)
        {
            this.value = value;
        }

        public long value { get; private set; }
    }
}
