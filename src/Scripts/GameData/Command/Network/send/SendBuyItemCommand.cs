/*
 * Buys an item. The SendBuyItem payload is stored in the shared request cache and its item id is
 * logged, then the purchase request is sent through the connector.
 */
using rot.net.model.send;
using rot.net;
using strange.extensions.command.impl;

namespace rot.command.Network.send
{
    public class SendBuyItemCommand : Command
    {
        [Inject]
        public SendBuyItem send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public CacheServerRequestData CacheServerRequestData { get; set; }

        public override void Execute()
        {
            CacheServerRequestData.buyItemRequest = send;
           
            GameLog.Log("buy item Id: " + send.GetItemId());
            connector.SendBuyItemRequest(send);
        }
    }
}
