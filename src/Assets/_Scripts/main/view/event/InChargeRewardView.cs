/*
 * Draws the gem-accumulation event panel: title texts, a progress bar across all tiers, tick marks
 * at intermediate thresholds and one tier view per configured accumulation. Awake builds the tier
 * views and ticks once from the config. Each enable waits a frame and then calls Refresh, which
 * the mediator also calls on updates. Refresh must run ShowTitle first, because ShowTitle loads
 * the event data that ShowProgressBar and ShowRewards read.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using System.Collections;
using drataTo.Utils.Core;
using rot.net;
using rot.config;
using System.Collections.Generic;
using System;
using rot.tools.gameEvent;

namespace rot.main.view
{
    public class InChargeRewardView : View
    {
        public UILabel lbAccumulation;
        public UILabel lbRemainTime;
        public UILabel lbFill;
        public UILabel lbTime;
        public UIProgressBar progressBar;

        public GameObject gapContainer;
        public UITable rewardContainer;
        public GameObject[] maxObjects;

        /// <summary>
        /// One entry per configured accumulation tier, matched to the config array by index.
        /// </summary>
        private InChargeAccumulateRewardView[] rewardViews;
        private Transform[] gapViews;
        private GemAccumulationByEvent eventData;


        #region unity
        void Awake()
        {
            Init();
        }

        void OnEnable()
        {
            StartCoroutine(Show());
        }
        #endregion

        #region public methods
        IEnumerator Show()
        {
            yield return null;
            Refresh();
        }

        public void Refresh()
        {
            ShowTitle();
            ShowProgressBar();
            ShowRewards();
        }
        #endregion


        #region private methods
        private void Init()
        {
            GameObject rewardPrefab = Resources.Load<GameObject>("GUIPrefabs/Event/InChargeAccumulateRewardView");
            GameObject gapPrefab = Resources.Load<GameObject>("GUIPrefabs/Event/InChargeGap");
            // The tier count sets both the number of tier views and the count - 1 gap markers,
            // since the last threshold sits at the right end of the bar.
            int count = Service.Get<ConfigManager>().GetEventGemAccumulationRewardConfig().accumulations.Count;
            for (int i = 0; i < count; ++i)
                NGUITools.AddChild(rewardContainer.gameObject, rewardPrefab);
            // Gathered after instantiation, including inactive children. ShowRewards indexes the
            // config's accumulation array with this length, so it must not exceed that array.
            rewardViews = rewardContainer.GetComponentsInChildren<InChargeAccumulateRewardView>(true);

            gapViews = new Transform[count - 1];
            for (int i = 0; i < count - 1; ++i)
                gapViews[i] = NGUITools.AddChild(gapContainer, gapPrefab).transform;
            ShowGaps();
        }

        private void ShowTitle()
        {
            EventInfo inChargeEvent = Utils.GetCurrentEventByType(GameEventType.GemAccumulation);
            // The eventData field set here is the only source ShowProgressBar and ShowRewards
            // read.
            eventData = Service.Get<UserData>().eventData.gemAccumulationData.GetEventData(inChargeEvent.id);
            int neededGem = Service.Get<ConfigManager>().GetEventGemAccumulationRewardConfig().GetNeededGemToNextThreshold(eventData.accumulatedGemSoFar);
            int maxGemAccumulation = Service.Get<ConfigManager>().GetEventGemAccumulationRewardConfig().GetMaxGemAccumulation();
            lbRemainTime.text = Utils.GetEventRemainingDaysString(inChargeEvent);
            lbAccumulation.text = string.Format(LocalizationText.IN_CHARGE_EVENT_CURRENT_ACCUMULATION, Utils.NumberFormat(eventData.accumulatedGemSoFar), Utils.NumberFormat(maxGemAccumulation));
            // A gap of zero or less to the next threshold means the top tier is reached. The gap
            // text is then cleared and the max objects below are shown.
            lbFill.text = neededGem > 0 ? string.Format(LocalizationText.IN_CHARGE_EVENT_GEM_NEEDED, Utils.NumberFormat(neededGem)) : string.Empty;
            // Keeps only the text before the first space in each of the event's from and to
            // strings, and joins the two with a dash.
            lbTime.text = inChargeEvent.from.Split(new char[] {' '})[0] + " - " + inChargeEvent.to.Split(new char[] {' '})[0];
            for(int i = 0; i < maxObjects.Length; i ++)
            {
                NGUITools.SetActive(maxObjects[i], neededGem <= 0);
            }
        }

        private void ShowRewards()
        {
            EventGemAccumulationRewardInfo[] accumulationInfos = Service.Get<ConfigManager>().GetEventGemAccumulationRewardConfig().GetAllAccumulations();
            for (int i = 0; i < rewardViews.Length; ++i)
            {
                int accumulationId = accumulationInfos[i].id;
                rewardViews[i].Show(accumulationInfos[i], eventData.CheckAchieved(accumulationId), eventData.CheckClaimed(accumulationId), eventData.accumulatedGemSoFar);
            }
        }

        private void ShowProgressBar()
        {
            int maxGemAccumulation = Service.Get<ConfigManager>().GetEventGemAccumulationRewardConfig().GetMaxGemAccumulation();
            float gemAccumulatedSoFar = eventData.accumulatedGemSoFar;
            // Fill is the accumulated total over the top threshold. For example, 300 of 1000 gems
            // gives 0.3.
            progressBar.value = gemAccumulatedSoFar / maxGemAccumulation;
        }

        private void ShowGaps()
        {
            EventGemAccumulationRewardInfo[] accumulationInfos = Service.Get<ConfigManager>().GetEventGemAccumulationRewardConfig().GetAllAccumulations();
            int maxAccumulation = accumulationInfos[accumulationInfos.Length - 1].gemAccumulation;
            int width = progressBar.foregroundWidget.width;
            for (int i = 0; i < gapViews.Length; ++i)
                gapViews[i].localPosition = new Vector3((float)accumulationInfos[i].gemAccumulation / maxAccumulation * width, 0, 0);
        }
        #endregion
    }
}
