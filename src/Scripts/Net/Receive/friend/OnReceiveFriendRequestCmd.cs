/*
 * Handles a friend request pushed by the server. It parses the whole object as a FriendRequest and
 * stores, as the UserData request array, the list that FriendTools.ValidateNewFriendRequests
 * builds from it.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using rot.net;

namespace rot.command.Network.receive
{
    public class OnReceiveFriendRequestCmd : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.RECEIVE_FRIEND_REQUEST.ToString(), obj);

            FriendRequest request = LitJson2.JsonMapper.ToObject<FriendRequest>(obj.ToJson());

            UserData userData = Service.Get<UserData>();
            userData.friendData.requests = FriendTools.ValidateNewFriendRequests(request, userData.friendData.requests).ToArray();
        }
    }
}
