/*
 * Handles the reply to a guild check-in. It builds ItemInfo rewards from the reply, reads the
 * check-in day and coin totals, and updates the player's guild data and guild coin before
 * signalling the total-coin view and the check-in success. The rewards are then converted to
 * gifts. The guild-coin gift is shown first, and any other gifts are queued to show when that
 * popup's follow-up runs.
 */
using Assets.Scripts.net;
using Assets.Scripts.net.model.userdata;
using LitJson2;
using drataTo.Utils.Core;
using rot.main.guild;
using rot.main.signals;
using rot.main.signals.gameEvent;
using rot.net;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using System;
using System.Collections.Generic;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnCheckInGuildCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnCheckInGuildSuccessSignal onCheckInGuildSuccessSignal { get; set; }

        [Inject]
        public UpdateGuildTotalCoinSignal updateGuildTotalCoinSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw]check in guild", obj);

            int guildId = obj.GetInt("guildId");
            string userCheckIn = obj.GetUtfString("userCheckIn");

            ISFSArray rewardsData = obj.GetSFSArray("rewardsAddedToUser"); 
            ItemInfo[] rewards = new ItemInfo[rewardsData.Count];
            for (int i = 0; i < rewardsData.Count; ++i)
            {
                rewards[i] = new ItemInfo(rewardsData.GetSFSObject(i));
            }

            int checkInCoinAdded = obj.GetInt("checkInCoinAddedToGuild");
            long currentUserGuildCoin = obj.GetLong("currentUserGuildCoin");
            long currentGuildCoin = obj.GetLong("currentGuildCoin");

            CheckInDay checkInDayData = new CheckInDay(obj.GetSFSObject("checkInDay"));

            // The daily check-in count is incremented locally rather than read from the reply.
            Service.Get<UserData>().userGuildData.checkInOfDay++;
            Service.Get<UserData>().userGuildData.joinedGuild.UpdateCurrentCheckInDay(checkInDayData);
            Service.Get<UserData>().UpdateGuildCoin(currentUserGuildCoin);
            // The guild's total coin is assigned before the total-coin signal, so its listeners
            // read the new value.
            Service.Get<UserData>().userGuildData.joinedGuild.gc = currentGuildCoin;
            updateGuildTotalCoinSignal.Dispatch();
            onCheckInGuildSuccessSignal.Dispatch();

            // Gifts are split into one guild-coin gift and the rest. If several guild-coin entries
            // arrive, the last one is kept.
            GiftInfo gcGift = null;
            var subReward = new System.Collections.Generic.List<GiftInfo>();
            for (int i = 0; i < rewards.Length; ++i )
            {
                GiftInfo temp = ConvertToGift(rewards[i]);
                if (temp.type == GiftType.GC)
                {
                    gcGift = temp;
                } else {
                    subReward.Add(temp);
                }
            }

            // Without a guild-coin gift no popup is shown at all, not even for the other rewards,
            // because those appear only through this popup's follow-up.
            if (gcGift != null)
            {
                List<GiftInfo> rewardGifts = new List<GiftInfo>();
                rewardGifts.Add(gcGift);
                Service.Get<SignalManager>().showReceiveGiftPopupWithFollowedSignal.Dispatch(rewardGifts, new EventDelegate(() =>
                {
                    // Runs when the first popup's follow-up fires. The closure captures the list,
                    // so it holds every non-guild-coin gift gathered above.
                    if (subReward.Count > 0)
                    {
                        Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(subReward);
                    }
                }), UISfx.GUILD_CHECK_IN);
            }
        }

        /// <summary>
        /// Maps guild coin, gold and scenario key items to gift types with their quantity. Any
        /// other item type leaves the new GiftInfo with whatever values its parameterless
        /// constructor sets.
        /// </summary>
        private GiftInfo ConvertToGift(ItemInfo itemInfo)
        {
            GiftInfo giftInfo = new GiftInfo();
            switch (itemInfo.type)
            {
                case ItemInfo.Type.GuildCoin: giftInfo.type = GiftType.GC; giftInfo.quantity = itemInfo.quantity; break;
                case ItemInfo.Type.Gold: giftInfo.type = GiftType.GOLD; giftInfo.quantity = itemInfo.quantity; break;
                case ItemInfo.Type.ScenarioKey: giftInfo.type = GiftType.DUNGEON_KEY; giftInfo.quantity = itemInfo.quantity; break;
            }
            return giftInfo;
        }
    }
}
