/*
 * Request that buys from the chest shop. The ChestShopBuyRequestData is kept by reference, and its
 * quantity and chest type are read only when GetParams runs, so changes made to it after
 * construction are what gets sent. A null data object makes GetParams throw.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendChestShopBuyData : BaseReq
    {
        private ChestShopBuyRequestData data;

        public SendChestShopBuyData(ChestShopBuyRequestData data) : base(CmdId.BUY_CHEST_SHOP.ToString())
        {
            this.data = data;
        }

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
            Sfs2X.Entities.Data.ISFSObject param = base.GetParams();
            param.PutInt("boughtQuantity", data.boughtQuantity);
            param.PutInt("chestType", data.chestType);
            return param;
        }
    }
}
