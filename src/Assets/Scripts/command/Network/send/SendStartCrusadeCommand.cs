/*
 * Command that forwards the injected node id to ROTConnector's start-crusade request when it is
 * executed.
 */
using rot.net;

namespace Assets.Scripts.command.Network.send
{
    public class SendStartCrusadeCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public int nodeId { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendStartCrusadeRequest(nodeId);
        }
    }
}
