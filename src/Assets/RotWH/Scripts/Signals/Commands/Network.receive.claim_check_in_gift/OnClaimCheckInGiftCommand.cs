/*
 * Applies a claimed check-in gift. The claimed day from the cached request is appended to the list
 * of claimed gifts, and the check-in day advances. The reply's gold, gem, raid ticket, scenario
 * key, scroll, hero and equipment fields are then applied, each optional part only when present. A
 * popup shows the gift configured for the claimed day, the sign-in view is told to refresh, and
 * analytics records the check-in.
 */
using Assets.Scripts.net;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.signals.gameEvent;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using System.Collections.Generic;
using System.Linq;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnClaimCheckInGiftCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public CacheServerRequestData CccheServerRequestData { get; set; }

        [Inject]
        public UpdateSigninGiftStatusSignal updateSigninGiftStatusSignal { get; set; }

        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("claim check in", obj);

            // The stored array is copied to a list so the day can be appended, then written back
            // as a new array. For example, [1, 2] with day 3 claimed becomes [1, 2, 3].
            List<int> claimedGifts = new List<int>(Service.Get<UserData>().eventData.checkInData.claimedGifts);
            claimedGifts.Add(CccheServerRequestData.claimCheckInGiftDay);

            Service.Get<UserData>().eventData.checkInData.claimedGifts = claimedGifts.ToArray();
            Service.Get<UserData>().eventData.checkInData.day++;

            // Gold arrives as a long and is narrowed to int for the sync parameter.
            int currentGold = (int)obj.GetLong("currentGold");
            int currentGem = obj.GetInt("currentGem");
            int currentRaidTicket = obj.GetInt("currentRaidTicket");
            int[] randomCoupons = obj.GetIntArray("randomCoupons");

            // A null here means the field was absent from the reply; the checks below skip each
            // absent part.
            KeyData currentScenarioKey = null;
            ScrollCollectItem[] scrolls = null;
            HeroCollectItem[] heroes = null;
            EquipmentCollectItem[] equipments = null;

            ISFSArray scrollArray = obj.GetSFSArray("scrolls");
            if (obj.GetSFSObject("currentScenarioKey") != null)
            {
                currentScenarioKey = LitJson2.JsonMapper.ToObject<KeyData>(obj.GetSFSObject("currentScenarioKey").ToJson());
            }
            if (scrollArray != null)
            {
                scrolls = LitJson2.JsonMapper.ToObject<ScrollCollectItem[]>(scrollArray.ToJson());
            }
            if(obj.GetSFSArray("heroes") != null)
            {
                heroes = LitJson2.JsonMapper.ToObject<HeroCollectItem[]>(obj.GetSFSArray("heroes").ToJson());
            }
            if (obj.GetSFSArray("equipments") != null)
            {
                equipments = LitJson2.JsonMapper.ToObject<EquipmentCollectItem[]>(obj.GetSFSArray("equipments").ToJson());
            }

            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, currentGold, Reasons.CHECKIN_GIFT, 0));
            Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, currentGem, Reasons.CHECKIN_GIFT));
            // A raid ticket value of zero or less is not applied, so the stored count stays
            // unchanged in that case.
            if (currentRaidTicket > 0)
            {
                Service.Get<UserData>().SetRaidTicket(currentRaidTicket);
            }
            if (currentScenarioKey != null)
            {
                Service.Get<UserData>().SetDungeonKey(currentScenarioKey);
            }

            if (scrolls != null)
            {
                for (int i = 0; i < scrolls.Length; i++)
                {
                    CombineScrollCollectData collectData = Service.Get<UserCollectData>().GetCombineScrollCollectData(scrolls[i].collectId);
                    // Scrolls whose collect id has no combine data in UserCollectData are skipped.
                    if (collectData != null)
                    {
                        Service.Get<UserCollectData>().SetScrollQuantity(collectData.collectID, scrolls[i].count, true);
                    }
                }
            }

            if(heroes != null)
            {
                for (int i = 0; i < heroes.Length; i++)
                {
                    Service.Get<UserCollectData>().AddNewHero(heroes[i].collectId, heroes[i].configId, ReceiveCollectDataReason.DEFAULT, true);
                }
            }

            if(equipments != null)
            {
                for(int i = 0; i < equipments.Length; i++)
                {
                    Service.Get<UserCollectData>().AddNewEquipment(equipments[i].configId, equipments[i].collectId, ReceiveCollectDataReason.DEFAULT, true);
                }
            }

            // The popup content comes from the event config for the claimed day, not from the
            // items in the reply.
            ShowPopupReceive();

            updateSigninGiftStatusSignal.Dispatch();

            // The day was incremented above, so day - 1 passes the value from before this claim.
            // For example, a day of 5 after the increment tracks 4.
            aw.trackCheckIn(Service.Get<UserData>().eventData.checkInData.day - 1);
        }

        private void ShowPopupReceive()
        {
            // GetCheckInGift is called with the cached claimed day, and its result is used without
            // a null check, so the config must have a gift for that day.
            CheckInGift gift = Service.Get<ConfigManager>().GetEventConfig().GetCheckInGift(CccheServerRequestData.claimCheckInGiftDay);      
            GiftInfo giftInfo = gift.GetGiftInfo();
            List<GiftInfo> rewardGifts = new List<GiftInfo>();
            rewardGifts.Add(giftInfo);
            Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(rewardGifts);
        }
    }
}
