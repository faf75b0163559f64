/*
 * Handles the server's reply to an arena shop purchase. It stores the refreshed shop data and the
 * player's new GP total, then turns each entry of the result array into an ItemInfo and dispatches
 * each one to the inventory signal. Last, it refreshes the injected arena shop popup if that popup
 * is shown.
 */
using Assets.ExtensionMethods;
using Assets.Scripts.net;
using Assets.Scripts.net.model.userdata;
using LitJson2;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.net;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command.Network.receive
{
	public class OnArenaShopBuyRespondCmd : Command
	{
		[Inject]
		public ISFSObject obj { get; set; }

		[Inject("ArenaShop")]
		public ArenaShopPopup popup { get; set; }

		[Inject]
		public AddItemToInventorySignal addToInventorySignal { get; set; }

		public override void Execute()
		{
			int gp = obj.GetInt("currentGp");
			ISFSArray result = obj.GetSFSArray("result");
			ShopData shopData = JsonMapper.ToObject<ShopData>(obj.GetSFSObject("shopData").ToJson());
			Service.Get<ShopGeneralData>().UpdateArenaShopData(shopData);
			Service.Get<UserData>().SetGP(gp);	
			ItemInfo[] receipt = ProcessResult(result);
			ClaimRewards(receipt);
			// The injected popup is checked for null and active state. The refresh runs only after
			// shop data, GP and inventory are updated, so it reads the new values.
			if(popup != null && NGUITools.GetActive(popup.gameObject))
				popup.UpdateData();
		}

	    private ItemInfo[] ProcessResult(ISFSArray result)
		{
			ItemInfo[] data = new ItemInfo[result.Count];
			for (int i = 0; i < data.Length; i++)
			{
				data[i] = new ItemInfo(result.GetSFSObject(i));
			}

			GameLog.Log("receipt:", data);
			return data;
		}

		private void ClaimRewards(ItemInfo[] rewards)
		{
			for (int i = 0; i < rewards.Length; i++)
				addToInventorySignal.Dispatch(new AddItemToInventoryParameters(rewards[i]));
		}
	}
}
