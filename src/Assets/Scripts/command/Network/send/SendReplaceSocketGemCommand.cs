/*
 * Command that forwards the injected SendReplaceSocketGem payload unchanged to ROTConnector's
 * replace-socket-gem request when the framework executes it.
 */
using rot.net;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendReplaceSocketGemCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public SendReplaceSocketGem send { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendReplaceSocketGemRequest(send);
        }
    }
}
