using drataTo.Utils.Core;
using LitJson2;
using rot.main.signals;
using rot.net;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
	// A crusade shop purchase went through (BUY_ITEM answer, after OnBuyItemCommand synced gold and gems): keep the
	// crusade points and what was bought, add the items, and refresh the crusade shop if it is open.
	public class OnCrusadeShopBuyRespondCmd : Command
	{
		[Inject]
		public ISFSObject obj { get; set; }

		[Inject]
		public AddItemToInventorySignal addToInventorySignal { get; set; }

		public override void Execute()
		{
			ShopData shopData = JsonMapper.ToObject<ShopData>(obj.GetSFSObject("shopData").ToJson());
			Service.Get<ShopGeneralData>().UpdateCrusadeShopData(shopData);
			Service.Get<UserData>().SetCP(obj.GetInt("currentCp"));
			ISFSArray result = obj.GetSFSArray("result");
			for (int i = 0; i < result.Count; i++)
			{
				addToInventorySignal.Dispatch(new AddItemToInventoryParameters(new ItemInfo(result.GetSFSObject(i))));
			}
			if (injectionBinder.GetBinding<CrusadeShopPopup>("CrusadeShopPopup") != null)
			{
				CrusadeShopPopup popup = injectionBinder.GetInstance<CrusadeShopPopup>("CrusadeShopPopup");
				if (popup != null && NGUITools.GetActive(popup.gameObject))
				{
					popup.UpdateData();
				}
			}
		}
	}
}
