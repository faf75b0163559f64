/*
 * Claims a check-in gift. The gift id is first written to the shared request cache, then the claim
 * request for that same id is sent through the connector.
 */
using rot.main.datamanager;
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendClaimCheckInGiftCommand : Command
    {
        [Inject]
        public int giftId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
            // The id is stored before the send, so it is already in the shared cache whenever
            // later code reads it.
            cacheServerRequestData.claimCheckInGiftDay = giftId;
            connector.SendClaimCheckInGiftRequest(giftId);
        }
    }
}
