/*
 * Command that forwards the injected display name unchanged to ROTConnector's search-user request
 * when the framework executes it.
 */
using rot.net;

namespace Assets.Scripts.command.Network.send
{
    public class SendSearchUserCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public string displayName { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendSearchUserRequest(displayName);
        }
    }
}
