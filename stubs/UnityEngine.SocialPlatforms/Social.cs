// Stand-in for Unity's social API (UnityEngine.SocialPlatforms): a static front that forwards to
// the active platform, which starts as a local platform that never signs in.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }

    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IScore
    {
        long value { get; }
    }

    public static class Social
    {
        /// <summary>
        /// Here the starting platform never signs in. In Unity the default depends on the build
        /// target, for example Game Center on iOS.
        /// </summary>
        public static ISocialPlatform Active { get; set; } = new LocalSocialPlatform();

        public static ILocalUser localUser
        {
            get { return Active.localUser; }
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Active.ReportProgress(achievementID, progress, callback);
        }

        public static void ShowAchievementsUI()
        {
            Active.ShowAchievementsUI();
        }

        public static void ShowLeaderboardUI()
        {
            Active.ShowLeaderboardUI();
        }
    }

    /// <summary>
    /// The platform in place before any other is activated: nobody is signed in, so sign-in and
    /// reports answer false.
    /// </summary>
    internal sealed class LocalSocialPlatform : ISocialPlatform, ILocalUser
    {
        public ILocalUser localUser
        {
            get { return this; }
        }

        public bool authenticated
        {
            get { return false; }
        }

        public void Authenticate(Action<bool> callback)
        {
            Debug.Log("Social Authenticate: no social platform active, not signed in");
            if (callback != null)
            {
                callback(false);
            }
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Debug.Log("Social ReportScore " + board + " = " + score + ": not signed in");
            if (callback != null)
            {
                callback(false);
            }
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Debug.Log("Social ReportProgress " + achievementID + " = " + progress + ": not signed in");
            if (callback != null)
            {
                callback(false);
            }
        }

        public void ShowAchievementsUI()
        {
            Debug.Log("Social ShowAchievementsUI: not signed in");
        }

        public void ShowLeaderboardUI()
        {
            Debug.Log("Social ShowLeaderboardUI: not signed in");
        }
    }
}
