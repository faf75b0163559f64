/*
 * Command that forwards the injected gift code unchanged to ROTConnector as a redeem request when
 * the framework executes it.
 */
using rot.net;

namespace Assets.Scripts.command.Network.send
{
    public class SendRedeemGiftCodeCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public string code { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendRedeemGiftCodeRequest(code);
        }
    }
}
