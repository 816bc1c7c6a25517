// Stand-in for the Google Play Games plug-in's real-time multiplayer: rooms connect at once with
// no peers, so nothing is ever received.
using UnityEngine;

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public interface RealTimeMultiplayerListener
    {
        void OnRoomSetupProgress(float percent);
        void OnRoomConnected(bool success);
        void OnLeftRoom();
        void OnParticipantLeft(Participant participant);
        void OnPeersConnected(string[] participantIds);
        void OnPeersDisconnected(string[] participantIds);
        void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data);
    }

    public class Invitation
    {
    }

    public class Participant
    {
    }

    public class RealTimeMultiplayerClient
    {
        internal RealTimeMultiplayerClient()
        {
        }

        public void CreateQuickGame(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener)
        {
            Debug.Log("GPG CreateQuickGame " + minOpponents + "-" + maxOpponents + " opponents, variant " + variant);
            Connect(listener);
        }

        public void CreateWithInvitationScreen(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener)
        {
            Debug.Log("GPG CreateWithInvitationScreen " + minOpponents + "-" + maxOpponents + " opponents, variant " + variant);
            Connect(listener);
        }

        public void SendMessageToAll(bool reliable, byte[] data)
        {
            Debug.Log("GPG SendMessageToAll " + (data == null ? 0 : data.Length) + " bytes"
                + (reliable ? " (reliable)" : "") + ": no peers to reach");
        }

        public void ShowWaitingRoomUI()
        {
            Debug.Log("GPG ShowWaitingRoomUI");
        }

        private static void Connect(RealTimeMultiplayerListener listener)
        {
            Debug.Log("GPG room connected with no peers");
            // Reports full setup progress and a connected room with no peers at once. The plug-in
            // calls the listener later, once matching has found opponents or failed.
            listener.OnRoomSetupProgress(100f);
            listener.OnRoomConnected(true);
        }
    }
}
