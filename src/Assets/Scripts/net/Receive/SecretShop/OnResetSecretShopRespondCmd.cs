/*
 * Applies the server's secret shop reset reply. The new shop stock is stored in ShopGeneralData,
 * the gem and gold totals go out through the sync signals tagged with the secret-shop reason, and
 * clover and GP are set straight on UserData.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using rot.net;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
	public class OnResetSecretShopRespondCmd : Command
	{
		[Inject]
		public ISFSObject obj { get; set; }
		[Inject("SecretShop")]
		public SecretShopPopup popup { get; set; }

        public override void Execute()
        {
            long currentGold = obj.GetLong("currentGold");
            int currentGem = obj.GetInt("currentGem");
            int currentClover = obj.GetInt("currentClover");
			int gp = obj.GetInt("currentGp");
            ShopData shopData = LitJson2.JsonMapper.ToObject<ShopData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("shopData")));
            Service.Get<ShopGeneralData>().UpdateSecretShopData(shopData);
            Service.Get<SignalManager>().userSyncGemSignal.Dispatch(
                new UserSyncGemParameter(0, currentGem, Reasons.SHOP_SECRET, 0f));
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(
                new UserSyncGoldParameter(0, (int)currentGold, Reasons.SHOP_SECRET, 0f));
            Service.Get<UserData>().SetClover(currentClover);
			Service.Get<UserData>().SetGP(gp);
			// The popup is injected under the "SecretShop" name and may be absent or hidden, so it
			// is redrawn only when it is open, after all the data above is stored.
			if (popup != null && NGUITools.GetActive(popup.gameObject))
			{
				popup.UpdateData();
			}
        }
    }
}
