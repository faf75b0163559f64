/*
 * Command that sends the injected SendTwoOfAKindFlipCard payload through ROTConnector's generic
 * SendExtensionRequest rather than a dedicated flip-card method.
 */
using rot.net;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendTwoOfAKindFlipCardCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public SendTwoOfAKindFlipCard send { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendExtensionRequest(send);
        }
    }
}
