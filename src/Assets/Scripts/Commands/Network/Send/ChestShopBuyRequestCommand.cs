/*
 * Handles a chest shop purchase. It first builds a response locally with fixed costs, timer and
 * chest type and one item entry per bought unit, dispatches it on the chest-shop response signal,
 * then sends the request data through the connector.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.send
{
    public class ChestShopBuyRequestCommand : Command
    {
        [Inject]
        public ChestShopBuyRequestData chestShopBuyReqestData{ get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            var sfsItemArray = new SFSArray();
            // A bought quantity of zero or less leaves the items array empty.
            for (int i = 0; i < chestShopBuyReqestData.boughtQuantity; i++)
            {
                var itemData = new SFSObject();
                itemData.PutInt("itemId", 117);
                itemData.PutInt("itemType", 0);
                sfsItemArray.AddSFSObject(itemData);
            }

            var sfsData = new SFSObject();

            sfsData.PutInt("goldCost",1);
            sfsData.PutInt("gemCost",1);
            sfsData.PutFloat("nextFreeDelayInSecond", 60);
            sfsData.PutInt("numOfFreeChanceLeft",1);
            sfsData.PutSFSArray("items",sfsItemArray);
            sfsData.PutInt("chestType",0);

            Service.Get<SignalManager>().chestShopBuyRespondSignal.Dispatch(sfsData);
            connector.SendChestShopBuyRequest(chestShopBuyReqestData);

      
        }
    }
}
