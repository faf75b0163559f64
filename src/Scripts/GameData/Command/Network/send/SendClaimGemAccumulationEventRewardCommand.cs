/*
 * Claims a gem accumulation event reward. The config id is recorded in the request cache through
 * its setter, then the claim request for that same id is sent.
 */
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendClaimGemAccumulationEventRewardCommand : Command
    {
        [Inject]
        public int accumulationConfigId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public CacheServerRequestData cache { get; set; }

        public override void Execute()
        {
            cache.SetSendClaimGemAccumulationEventReward(accumulationConfigId);
            connector.SendClaimGemAccumulationEventRewardRequest(accumulationConfigId);
        }
    }
}
