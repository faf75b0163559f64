/*
 * Command that forwards the injected SendSellScroll payload unchanged to ROTConnector's
 * sell-scroll request when it is executed.
 */
using rot.net;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendSellScrollCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public SendSellScroll send { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendSellScrollRequest(send);
        }
    }
}
