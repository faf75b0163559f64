/*
 * Shows the scenario-clear event: dates and remaining days from the first event of that type, and
 * one region view per reward entry. Filling waits one frame after each enable; Refresh, driven by
 * its mediator, redraws only the rewards.
 */
using UnityEngine;
using System.Collections;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.tools.gameEvent;
using System.Collections.Generic;

namespace rot.main.view
{
    public class ScenarioClearView : View
    {
        public UILabel lbTime;
        public UILabel lbRemain;
        public GameObject container;

        private ScenarioEventRegionView[] regionViews;

        private void Awake()
        {
            regionViews = container.GetComponentsInChildren<ScenarioEventRegionView>(true);
        }

        void OnEnable()
        {
            StartCoroutine(Show());
        }

        private IEnumerator Show()
        {
            yield return null;

            ShowTitle();
            ShowRewards();
        }

        public void Refresh()
        {
            ShowRewards();
        }

        private void ShowTitle()
        {
            EventInfo eventInfo = Service.Get <ConfigManager>().GetEventConfig().GetEventInfoByType(GameEventType.ScenarioClear)[0];
            // Only the text before the first space of each from and to value is shown.
            lbTime.text = eventInfo.from.Split(' ')[0] + " - " + eventInfo.to.Split(' ')[0];
            lbRemain.text = Utils.GetEventRemainingDaysString(eventInfo);
        }

        private void ShowRewards()
        {
            ScenarioClearInfo[] infos = Service.Get <ConfigManager>().GetEventScenarioClearConfig().GetAllRewards();
            for (int i = 0; i < infos.Length; i++)
            {
                // Region views are indexed by entry, so the container needs at least as many views
                // as entries.
                regionViews[i].Show(infos[i]);
            }
        }
    }

}
