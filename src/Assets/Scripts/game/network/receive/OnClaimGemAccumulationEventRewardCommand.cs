/*
 * Applies a successful gem accumulation event reward claim. Execute parses the rewards array into
 * ItemInfo items, records the claimed point in the current event's data, shows a collect-gift
 * popup, tells listeners to refresh and reports the claim to analytics. SaveData and track both
 * read the same point from the request cache, so the cache must still hold the request this reply
 * answers.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals.gameEvent;
using rot.net;
using rot.net.model;
using rot.tools.gameEvent;
using Sfs2X.Entities.Data;
using rot.main.view;

namespace rot.command.Network.receive
{
    public class OnClaimGemAccumulationEventRewardCommand : strange.extensions.command.impl.Command
    {
        [Inject] public ISFSObject obj { get; set; }
        [Inject] public UpdateInChargeEventSignal updateSignal { get; set; }
        [Inject] public CacheServerRequestData cache { get; set; }
        [Inject] public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] claim gem accumulation event reward", obj);

            ISFSArray itemsData = obj.GetSFSArray("rewards");
            // The array is sized from the reward count, so an empty rewards array yields an empty
            // gift list for the popup rather than a failure in the loop.
            ItemInfo[] items = new ItemInfo[itemsData.Count];
            for (int i = 0; i < itemsData.Count; i++)
            {
                items[i] = new ItemInfo(itemsData.GetSFSObject(i));
            }

            GameLog.Log("[serialized] claim gem accumulation event reward ", items);

            SaveData();
            ClaimRewards(items);
            updateSignal.Dispatch();
            track();
        }

        private void track()
        {
            int point = cache.GetSendClaimGemAccumulationEventReward();
            aw.trackAccumulationReward(point);
        }

        private void SaveData()
        {
            // Finds the currently running gem accumulation event so the matching per-event record
            // can be marked claimed.
            var eventInfo = Utils.GetCurrentEventByType(GameEventType.GemAccumulation);
            var eventData = Service.Get<UserData>().eventData.gemAccumulationData.GetEventData(eventInfo.id);

            eventData.AddClaimed(cache.GetSendClaimGemAccumulationEventReward());
        }

        void ClaimRewards(ItemInfo[] items)
        {
            List<GiftInfo> giftInfos = new List<GiftInfo>();
            for (int i = 0; i < items.Length; i++)
            {
                giftInfos.Add(Utils.ConvertItemToGift(items[i]));
            }

            Service.Get<SignalManager>().showCollectGiftPopupSignal.Dispatch(
                new CollectGiftParameter(giftInfos, LocalizationText.CONGRATS_YOU_GOT, LocalizationText.ITEM_SENT_TO_MAIL));
        }
    }
}
