/*
 * Shows one gem-accumulation tier: its threshold label, as many of the tier's reward items as the
 * slot pool holds, and a collect, disabled or claimed state. The parent panel calls Show with the
 * player's totals. Show caches the tier and the gem count, and the two click handlers read them
 * later. Collect dispatches a claim by tier id, while the disabled button shows a tooltip with the
 * number of gems still missing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using rot.net.model;
using rot.config;

namespace rot.main.view
{
    public class InChargeAccumulateRewardView : View
    {
        public UILabel lb;
        public UITable table;

        public GameObject btnCollect;
        public GameObject btnCollectDisable;        
        public GameObject claimedObj;
        public UIWidget container;
        private ItemInfoDisplayView[] rewardViews;
        private EventGemAccumulationRewardInfo rewardInfo;
        private int gemAccumulated;

        #region unity
        void Awake()
        {
            // Collected once, including inactive children, so ShowRewards can refill a fixed pool
            // of item slots on every Show.
            rewardViews = table.GetComponentsInChildren<ItemInfoDisplayView>(true);
            UIEventListener.Get(btnCollect).onClick += Collect;
            UIEventListener.Get(btnCollectDisable).onClick += CollectDisable;            
        }
        #endregion

        #region public methods
        public void Show(EventGemAccumulationRewardInfo rewardInfo, bool isAchieved, bool isClaimed, int gemAccumulated)
        {
            this.rewardInfo = rewardInfo;
            this.gemAccumulated = gemAccumulated;
            // Spaces in the formatted title become line breaks, which puts each word on its own
            // line.
            lb.text = string.Format(LocalizationText.IN_CHARGE_EVENT_ACCUMULATION_GAP_TITLE, Utils.NumberFormat(rewardInfo.gemAccumulation)).Replace(" ", "\n");
            ShowRewards(rewardInfo.rewardGroupId);

            // When the tier is reached and unclaimed, collect is enabled. When it is not reached,
            // the disabled button shows. When it is claimed, the marker shows and the whole tier
            // is dimmed to half alpha.
            NGUITools.SetActive(btnCollect, isAchieved && !isClaimed);
            NGUITools.SetActive(btnCollectDisable, !isAchieved);
            NGUITools.SetActive(claimedObj, isClaimed);
            container.alpha = isClaimed ? .5f : 1f;
        }
        #endregion


        #region private methods
        private void ShowRewards(int groupId)
        {
			EventGemRewardInfo[] rewardInfos = Service.Get<ConfigManager>().GetEventGemAccumulationRewardConfig().GetAllRewardsByGroup(groupId);
            // Slots beyond the group's reward count are hidden, and rewards beyond the slot count
            // are not displayed.
            for (int i = 0; i < rewardViews.Length; ++i)
                if (i < rewardInfos.Length)
                {
                    EventGemRewardInfo gemRewardInfo = rewardInfos[i];
                    ItemInfo itemInfo = new ItemInfo();
                    // Enum.Parse turns the config's type string into ItemInfo.Type and throws if
                    // the string names no member of that enum.
                    itemInfo.type = (ItemInfo.Type)Enum.Parse(typeof(ItemInfo.Type), gemRewardInfo.type);
                    itemInfo.configId = rewardInfos[i].configId.ToString();
                    itemInfo.quantity = gemRewardInfo.quantity;
                    rewardViews[i].Show(itemInfo);
                }
                else
                {
                    rewardViews[i].Hide();
                }
        }
        #endregion
       

        #region on click
        private void Collect(GameObject o)
        {
            Service.Get<SignalManager>().sendClaimGemAccumulationEventRewardSignal.Dispatch(rewardInfo.id);
        }

        private void CollectDisable(GameObject o)
        {
            // Example: a 500-gem tier with 320 gems accumulated reports 180 gems still needed.
            int needGemAmount = rewardInfo.gemAccumulation - gemAccumulated;
            Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(string.Format(LocalizationText.IN_CHARGE_EVENT_ACCUMULATION_THRESHOLD, needGemAmount), new Vector3(0, 70, 0), null, 3f));            
        }
        #endregion
    }
}
