/*
 * Command that answers a friend request: after logging, it stores the accept flag and the sender's
 * user id in CacheServerRequestData and then sends the same two values through ROTConnector.
 */
using rot.net;
using UnityEngine;

namespace Assets.Scripts.command.Network.send
{
    public class SendResponseFriendRequestCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public bool accept { set; get; }

        [Inject]
        public string fromUserId { set; get; }

        [Inject]
        public CacheServerRequestData CacheServerRequestData { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            DLog.Log("Send response friend request: " + accept + "  " + fromUserId);

            // The cache call and the request take identical arguments, so keep both calls in step
            // if either signature changes.
            this.CacheServerRequestData.SetResponseFriendRequestParameter(accept, fromUserId);
            connector.SendResponseFriendRequest(accept, fromUserId);
        }
    }
}
