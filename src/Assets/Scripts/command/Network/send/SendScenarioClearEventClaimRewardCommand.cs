/*
 * Command that forwards the injected reward id unchanged to ROTConnector's scenario-clear-event
 * claim-reward request when it is executed.
 */
using rot.net;

namespace Assets.Scripts.command.Network.send
{
    public class SendScenarioClearEventClaimRewardCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public int rewardId { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            connector.SendScenarioClearEventClaimRewardRequest(rewardId);
        }
    }
}
