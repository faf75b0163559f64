/*
 * Unfriend command: the friend id is first recorded in CacheServerRequestData as the unfriend
 * parameter and then sent through ROTConnector in the same call order.
 */
using rot.net;

namespace rot.net.model.send
{
    public class SendUnfriendCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public string friendId { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        [Inject]
        public CacheServerRequestData CacheServerRequestData { set; get; }

        public override void Execute()
        {
            this.CacheServerRequestData.SetUnFriendParameter(friendId);
            connector.SendUnfriendRequest(friendId);
        }
    }
}
