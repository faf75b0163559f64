/*
 * Request that buys one merchant item under BUY_MERCHANT_ITEM. The stored itemBuyId is sent under
 * the key itemId, on top of the base payload.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send{
	public class SendMerchantBuyItemData : BaseReq
	{
        int itemBuyId;
        public SendMerchantBuyItemData(int itemId):base(CmdId.BUY_MERCHANT_ITEM.ToString())
        {
            itemBuyId = itemId;
        }

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
            param.PutInt("itemId", itemBuyId);
            return param;
		}
	}}
