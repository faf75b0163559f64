/*
 * Applies a merchant purchase reply in three steps. Execute first turns "shopData" into JSON and
 * then into ShopData to refresh the stored merchant shop. It then grants the bought item from the
 * "result" array, and finally dispatches the key-shop popup signal. ProcessResult maps the item
 * type to a gift entry plus one Add helper, which changes the user's gold, keys or tickets.
 * ProcessResult always dispatches the receive-gift popup with the list it collected.
 */
using LitJson2;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;
using Assets.Scripts.main.datamanager.staticdatamanager.user;
using rot.main.datamanager;
using rot.net;
using rot.net.model;

namespace rot.command.Network.receive
{
    public class OnMerchantBuyRespondCmd : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            ISFSArray result = obj.GetSFSArray("result");
            // The SFS object is converted to JSON text first, because JsonMapper maps JSON text
            // onto ShopData, not SFS objects.
            ShopData shopData = JsonMapper.ToObject<ShopData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("shopData")));
            Service.Get<ShopGeneralData>().UpdateMerchantShopData(shopData);

            ProcessResult(result);

            Service.Get<SignalManager>().showKeyShopPopupSignal.Dispatch();
        }

        public void ProcessResult(ISFSArray result)
        {
            List<GiftInfo> giftInfos = new List<GiftInfo>();
            // Only the first element of result is turned into an ItemInfo, so the gift list holds
            // at most one entry.
            ItemInfo itemInfo = new ItemInfo(result.GetSFSObject(0));
            // A type that matches no case leaves the list empty, but the receive-gift popup is
            // still dispatched with that empty list.
            switch (itemInfo.type)
            {
                case ItemInfo.Type.Gold:
                    int quantity = itemInfo.quantity;

                    DLog.Log(itemInfo.type + " " + quantity);
                    giftInfos.Add(new GiftInfo(GiftType.GOLD, quantity));
                    AddGold(quantity);
                    break;

                case ItemInfo.Type.TowerKey:
                    int key = itemInfo.quantity;

                    DLog.Log(itemInfo.type + " " + key);
                    giftInfos.Add(new GiftInfo(GiftType.TOWER_KEY, key));

                    DLog.Log("785478 add " + key + " tower key");
                    AddTowerKey(key);
                    break;

                // Arena keys bought here go to the SecondArena key count through
                // AddSecondArenaKey, not to the Pvp count that AddArenaKey changes.
                case ItemInfo.Type.ArenaKey:
                    key = itemInfo.quantity;

                    DLog.Log(itemInfo.type + " " + key);
                    giftInfos.Add(new GiftInfo(GiftType.ARENA_KEY, key));

                    DLog.Log("785478 add " + key + " arenakey");
                    AddSecondArenaKey(key);
                    break;

                case ItemInfo.Type.RaidTicket:
                    int amount = itemInfo.quantity;
                    DLog.Log(itemInfo.type + " " + amount);
                    giftInfos.Add(new GiftInfo(GiftType.RAID_TICKET, amount));
                    AddRaidTicket(amount);
                    break;

                case ItemInfo.Type.ScenarioKey:
                    key = itemInfo.quantity;

                    DLog.Log(itemInfo.type + " " + key);
                    giftInfos.Add(new GiftInfo(GiftType.DUNGEON_KEY, key));
                    AddDungeonKey(key);
                    break;
            }
            Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(giftInfos);
        }

        public void AddGold(int quantity)
        {
            // Gold is synced as an absolute total read from UserData at this moment: with 500 gold
            // held and 100 bought, the signal carries 600.
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, quantity + Service.Get<UserData>().gold,
				Reasons.SHOP_MERCHANT, 0));
        }

        public void AddDungeonKey(int quantity)
        {
            Service.Get<UserData>().AddKeys(UserData.KeyCode.Dungeon, quantity);
        }

        public void AddArenaKey(int quantity)
        {
            DLog.Log("555555555555 add arena key");
            Service.Get<UserData>().AddKeys(UserData.KeyCode.Pvp, quantity);
        }

        public void AddSecondArenaKey(int quantity)
        {
            Service.Get<UserData>().AddKeys(UserData.KeyCode.SecondArena, quantity);
        }

        public void AddTowerKey(int quantity)
        {
            Service.Get<UserData>().AddKeys(UserData.KeyCode.Tower, quantity);
        }

        public void AddRaidTicket(int quantity)
        {
            UserData data = Service.Get<UserData>();
            // Raid tickets are set to the current count plus the bought amount, so 2 held and 3
            // bought gives 5.
            data.SetRaidTicket(data.numOfRaidTickets + quantity);
        }
    }

    public class MerchantItemServerRespondData
    {
        public int itemId;
        public int itemType;
        public int itemQuantityBought;
        public int numOfPurchaseLeft;
        public int nextPurchasePrice;
    }
}
