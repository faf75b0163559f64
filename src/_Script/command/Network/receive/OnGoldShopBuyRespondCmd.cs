using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
	// A gold pack bought with gems went through (BUY_ITEM answer; OnBuyItemCommand already synced gold and gems):
	// show the player the gold received.
	public class OnGoldShopBuyRespondCmd : Command
	{
		[Inject]
		public ISFSObject obj { get; set; }

		public override void Execute()
		{
			ISFSArray result = obj.GetSFSArray("result");
			List<GiftInfo> gifts = new List<GiftInfo>();
			for (int i = 0; i < result.Count; i++)
			{
				ItemInfo item = new ItemInfo(result.GetSFSObject(i));
				if (item.type == ItemInfo.Type.Gold)
				{
					gifts.Add(new GiftInfo(GiftType.GOLD, item.quantity));
				}
			}
			if (gifts.Count > 0)
			{
				Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(gifts);
			}
		}
	}
}
