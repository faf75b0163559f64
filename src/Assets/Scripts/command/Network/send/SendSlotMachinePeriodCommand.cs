/*
 * Parameterless command that asks the injected ROTConnector to send a slot machine period request.
 */
using rot.net;

namespace Assets.Scripts.command.Network.send
{
    public class SendSlotMachinePeriodCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ROTConnector Connector { set; get; }

        public override void Execute()
        {
            Connector.SendSlotMachinePeriodRequest();
        }
    }
}
