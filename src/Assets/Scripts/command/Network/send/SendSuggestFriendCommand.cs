/*
 * Parameterless command that asks ROTConnector to send a suggest-friend request.
 */
using rot.net;

namespace Assets.Scripts.command.Network.send
{
    public class SendSuggestFriendCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendSuggestFriendRequest();
        }
    }
}
