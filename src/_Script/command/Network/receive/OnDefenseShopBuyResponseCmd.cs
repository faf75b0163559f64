using drataTo.Utils.Core;
using LitJson2;
using rot.main.signals;
using rot.net;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
	// A defense mode shop purchase went through (BUY_ITEM answer, after OnBuyItemCommand synced the currencies and
	// the bought play sessions): keep what was bought (the shop's limits) and add the items to the inventory.
	public class OnDefenseShopBuyResponseCmd : Command
	{
		[Inject]
		public ISFSObject obj { get; set; }

		[Inject]
		public AddItemToInventorySignal addToInventorySignal { get; set; }

		public override void Execute()
		{
			ShopData shopData = JsonMapper.ToObject<ShopData>(obj.GetSFSObject("shopData").ToJson());
			Service.Get<ShopGeneralData>().UpdateDefenseShopData(shopData);
			ISFSArray result = obj.GetSFSArray("result");
			for (int i = 0; i < result.Count; i++)
			{
				ItemInfo item = new ItemInfo(result.GetSFSObject(i));
				if (item.type == ItemInfo.Type.DefenseSession)
				{
					continue;
				}
				addToInventorySignal.Dispatch(new AddItemToInventoryParameters(item));
			}
		}
	}
}
