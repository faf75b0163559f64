/*
 * Claims a level-up gift. The gift id is saved to the request cache's claimLevelUpGift field, then
 * the claim request for the same id goes through the connector.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.net;

namespace Assets.Scripts.command.Network.send
{
    public class SendClaimLevelUpGiftEventCommand : Command
    {
        [Inject]
        public int giftId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public CacheServerRequestData CacheServerRequestData { get; set; }

        public override void Execute()
        {
            CacheServerRequestData.claimLevelUpGift = giftId;
            connector.SendClaimLevelUpGiftEventRequest(giftId);
        }
    }
}
