/*
 * Claims a newbie gift. The injected gift id is stored in the request cache's claimNewbieGift
 * field, then the claim request for that id is sent.
 */
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendClaimNewbieGiftCommand : Command
    {
        [Inject]
        public int giftId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public CacheServerRequestData CacheServerRequestData { get; set; }

        public override void Execute()
        {
            CacheServerRequestData.claimNewbieGift = giftId;
            connector.SendClaimNewbieGiftRequest(giftId);
        }
    }
}
