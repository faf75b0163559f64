/*
 * Removes a friend locally after the server confirms an unfriend. The target user id comes from
 * the cached request parameter. The friend array is copied into a list, the first entry with that
 * id is removed, the shortened array is written back, and a signal removes the matching view.
 */
namespace rot.command.Network.receive
{
    using System.Collections.Generic;
    using drataTo.Utils.Core;
    using rot.main.signals.friend;
    using rot.net;
    using Sfs2X.Entities.Data;

    public class OnUnfriendCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public CacheServerRequestData CacheServerRequestData { get; set; }

        [Inject]
        public RemoveGameFriendViewSignal removeGameFriendViewSignal { get; set; }

        public override void Execute()
        {
            string str = CacheServerRequestData.GetUnfriendParameter();

            // The array is copied into a list, so RemoveAt works and the stored array is replaced
            // in one assignment.
            List<FriendDetail> friendDetails = new List<FriendDetail> (Service.Get<UserData>().friendData.friendDetails);
            for (int i = 0; i < friendDetails.Count; i++)
            {
                if (friendDetails[i].userId == str)
                {
                    friendDetails.RemoveAt(i);

                    Service.Get<UserData>().friendData.friendDetails = friendDetails.ToArray();
                    removeGameFriendViewSignal.Dispatch(str);
                    // The loop stops at the first match; if no friend matches, the data and the
                    // view stay as they are.
                    break;
                }
            }
        }
    }
}
