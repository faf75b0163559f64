/*
 * Applies the server's reply to an item purchase. It reads the new total of each currency,
 * replaces the stored shop data and converts the result array into ItemInfo receipts. Gold and
 * gems are synced through signals tagged with the current feature tracking reason, which is then
 * reset, while clover, GP, DP and guild coin are written directly to UserData. Each receipt is
 * routed by item type to its side effect: added inventory slots, lucky coins, a defense session, a
 * dungeon entry reset or release-hero material. Finally, a listener waiting on
 * WaitResponseShopData receives the raw reply and is cleared.
 */
using Assets.Scripts.net.model;
using Assets.Scripts.net.model.service;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.fury;
using rot.main.datamanager;
using rot.main.messages;
using rot.main.releaseNewHero;
using rot.main.shopsignals;
using rot.main.signals;
using rot.main.signals.gameEvent;
using rot.main.view;
using rot.net;
using rot.net.model;
using rot.utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using System;
using LitJson2;
using Logger = Sfs2X.Logging.Logger;
using rot.main.login;

namespace rot.command.Network.receive
{
	/// <summary>
	/// - [command] on create buy item sucessfull.
	/// </summary>
	public class OnBuyItemCommand :Command
	{
		/// <summary>
		/// object contant data.
		/// </summary>
		[Inject]
		public ISFSObject obj {get;set;}

		[Inject]
		public OnBuyInventorySlotSuccessSignal onBuyInventorySlotSuccessSignal { get; set; }

        [Inject]
        public OnResetEnterDungeonSignal onResetEnterDungeonSignal { get; set; }

        [Inject]
        public CacheServerRequestData CacheServerRequestData { get; set; }

		[Inject]
		public OnBuyReleaseNewHeroMaterialSuccessSignal onBuyReleaseNewHeroMaterialSuccessSignal { get;set; }
		

		/// <summary>
		/// Execute this instance.
		/// </summary>
		public override void Execute ()
		{
			// Each currency arrives as its current total under a "current..." key and is applied
			// further down.
			long gold = 			obj.GetLong("currentGold");
			int jewel = 			obj.GetInt("currentGem");
            int clover =            obj.GetInt("currentClover");
            int gp =                obj.GetInt("currentGp");
            int cp =                obj.GetInt("currentCp");
            int dp =                obj.GetInt("currentDp");
            long guildCoin =        obj.GetLong("currentGuildCoin");
			ISFSArray result = obj.GetSFSArray("result");
            // The shop data is rebuilt from the reply's JSON and replaces the stored copy as a
            // whole.
            ShopData shopData =     LitJson2.JsonMapper.ToObject<ShopData>(obj.GetSFSObject("shopData").ToJson());
            Service.Get<UserData>().shopData = shopData;
			ItemInfo[] receipt = 	ProcessResult(result);

			GameLog.NetworkPacketLog(CmdId.BUY_ITEM.ToString(), obj);
			UnityEngine.DLog.Log("gold " + Service.Get<UserData>().gold + "  " + gold);
            // Gold and gems go through sync signals tagged with whatever feature tracking reason
            // was set before this reply, rather than being written straight to UserData.
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)gold, Service.Get<GameStaticData>().currentFeatureTracking, 0f));
            Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, jewel, Service.Get<GameStaticData>().currentFeatureTracking, 0f));
			Service.Get<UserData>().SetClover(clover);
            Service.Get<UserData>().SetGP(gp);
            Service.Get<UserData>().SetDP(dp);
			Service.Get<UserData>().UpdateGuildCoin(guildCoin);
            // The tracking reason is reset only after both sync signals have used it, so the next
            // purchase does not inherit it.
            Service.Get<GameStaticData>().currentFeatureTracking = Reasons.INVALIDATE;

            // Null entries are skipped, and receipt types with no case in the switch cause no side
            // effect in this command.
            if (null != receipt && receipt.Length > 0)
            {
                for (int i = 0; i < receipt.Length; ++i)
                {
                    ItemInfo info = receipt[i];
                    if (null != info)
                    {
                        switch (info.type)
                        {
                            case ItemInfo.Type.EquipmentSlot:
                            case ItemInfo.Type.HeroSlot:
                                {
                                    // Both slot types share one branch. The ItemInfo type is
                                    // mapped to the matching ItemType, and the signal carries that
                                    // type with the bought quantity.
                                    ItemType type = (info.type == ItemInfo.Type.HeroSlot) ? ItemType.HERO_SLOT : ItemType.EQUIPMENT_SLOT;
                                    onBuyInventorySlotSuccessSignal.Dispatch(type, info.quantity);
                                } break;
                            case ItemInfo.Type.LuckyCoin:
                                {
                                    Service.Get<UserData>().slotMachineData.AddLuckyCoin(info.quantity);
                                } break;

                            case ItemInfo.Type.DefenseSession:
                                {
                                    Service.Get<UserData>().AddDefenseModeSession();
                                } break;
                            case ItemInfo.Type.ScenarioRecharge:
                                {
                                    // The dungeon to reset is not in the reply. It is parsed as an
                                    // integer from the bundle of the cached buy request, so that
                                    // request must still describe the purchase being answered.
                                    Service.Get<WorldMapData>().ResetEnterCount(int.Parse(CacheServerRequestData.buyItemRequest.GetBundle()));
                                    onResetEnterDungeonSignal.Dispatch();
                                } break;

							case ItemInfo.Type.Material:
								{
									// The stored quantity is rebuilt rather than incremented. For
									// example, 3 held plus 2 bought writes a record with quantity
									// 5 for that config id.
									int materialRemaining = Service.Get<UserCollectData>().GetReleaseHeroMaterialQuantity(info.GetConfigId());
									ReleaseNewHeroMaterialCollectData data = new ReleaseNewHeroMaterialCollectData(info.GetConfigId(), info.collectedId);
									data.quantity = materialRemaining + info.quantity;
									Service.Get<UserCollectData>().UpdateReleaseHeroMaterialQuantity(data);
									onBuyReleaseNewHeroMaterialSuccessSignal.Dispatch();
								} break;
                        }
                    }
                }
            }

            // A listener set on the singleton gets the raw reply once. Clearing it afterwards
            // keeps a later purchase from firing the same listener.
            if (WaitResponseShopData.Instance.signal != null)
            {
                WaitResponseShopData.Instance.signal.Dispatch(obj);
                WaitResponseShopData.Instance.signal = null;
            }
		}

		/// <summary>
		/// Processs the result.
		/// </summary>
		/// <returns>The result.</returns>
		/// <param name="result">Result.</param>
		private ItemInfo[] ProcessResult(ISFSArray result)
		{
			// Builds one ItemInfo per array entry, in server order. An empty result gives an empty
			// array, which Execute skips.
			ItemInfo[] data = new ItemInfo[result.Count];
			for(int i  =0 ; i < data.Length ; ++i)
			{
				data[i] = new ItemInfo(result.GetSFSObject(i));
			}

			GameLog.Log("receipt:", data);
			return data;
		}

	}

	public class PurchasedItem
	{
		public ItemType type;
		public int amount;
		public int configId;
		public int collectId;
		public int quantity;
		public string bundle;
	}
}
