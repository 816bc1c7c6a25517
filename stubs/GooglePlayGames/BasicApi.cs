// Stand-in for the Google Play Games plug-in's basic API: client configuration and leaderboard
// query types.
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);

    public class PlayGamesClientConfiguration
    {
        private PlayGamesClientConfiguration(InvitationReceivedDelegate invitationDelegate)
        {
            InvitationDelegate = invitationDelegate;
        }

        internal InvitationReceivedDelegate InvitationDelegate { get; private set; }

        public class Builder
        {
            private InvitationReceivedDelegate mInvitationDelegate;

            public Builder WithInvitationDelegate(InvitationReceivedDelegate invitationDelegate)
            {
                // This stub keeps a null delegate and leaves it null when unset, unlike the
                // plug-in, which rejects null and defaults to an empty delegate.
                mInvitationDelegate = invitationDelegate;
                return this;
            }

            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration(mInvitationDelegate);
            }
        }
    }

    public enum LeaderboardStart
    {
        PlayerCentered
    }

    public enum LeaderboardCollection
    {
        Social
    }

    public enum LeaderboardTimeSpan
    {
        AllTime
    }

    public class LeaderboardScoreData
    {
        internal LeaderboardScoreData(IScore playerScore)
        {
            PlayerScore = playerScore;
        }

        /// <summary>The signed-in player's score, or null when none was reported.</summary>
        public IScore PlayerScore { get; private set; }
    }
}
