/*
 * Parameterless command that asks ROTConnector to send a search-target-mine request.
 */
using rot.net;

namespace rot.command.Network.send
{
    public class SendSearchTargetMineCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendSearchTargetMineRequest();
        }
    }
}
