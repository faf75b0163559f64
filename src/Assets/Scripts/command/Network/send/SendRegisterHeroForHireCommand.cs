/*
 * Command that passes the injected collected-hero id, without any checks here, to ROTConnector's
 * register-hero-for-hire request.
 */
using rot.net;

namespace Assets.Scripts.command.Network.send
{
    public class SendRegisterHeroForHireCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public int collectedHeroId { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendRegisterHeroForHireRequest(collectedHeroId);
        }
    }
}
