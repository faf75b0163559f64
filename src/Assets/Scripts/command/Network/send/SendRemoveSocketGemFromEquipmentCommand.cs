/*
 * Command that hands the injected SendRemoveSocketGemFromEquipment payload, built by whoever
 * dispatches the command, straight to ROTConnector's remove-socket-gem request without changing
 * it.
 */
using rot.net;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendRemoveSocketGemFromEquipmentCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public SendRemoveSocketGemFromEquipment send { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendRemoveSocketGemFromEquipmentRequest(send);
        }
    }
}
