/*
 * Command that forwards the injected SendUnlockHero payload unchanged to ROTConnector's
 * unlock-hero request when it is executed.
 */
using rot.net;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendUnlockHeroCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public SendUnlockHero send { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendUnlockHeroRequest(send);
        }
    }
}
