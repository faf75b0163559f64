/*
 * One chest marker in the defense-mode info panel, tied to the wave number set on the component.
 * Show stores the chest's reward configs. Clicking the background asks for the chest tooltip with
 * those configs.
 */
using System.Collections.Generic;
using rot.main.datamanager;
using UnityEngine;
using drataTo.Utils.Core;
using rot.config;
using rot.net;

namespace rot.main.defense {
    public class DefenseModeChestView : MonoBehaviour {

        public int wave;
        public UISprite sp_bg;
        public UILabel lb_wave;
        List<DefenseModeChestRewardConfig> listRewardConfigs;
        void Awake() {
            // The label is built once in Awake, so wave must be set before the object awakes.
            lb_wave.text = LocalizationText.WAVE + " " + wave;

            UIEventListener.Get(sp_bg.gameObject).onClick += Tooltip;
        }

        public void Show(List<DefenseModeChestRewardConfig> rewardConfigs) {
            NGUITools.SetActive(gameObject, true);
            listRewardConfigs = rewardConfigs;
        }
        public void Hide() {
            NGUITools.SetActive(gameObject, false);
        }

        private void Tooltip(GameObject o) {
            // listRewardConfigs is set by Show, and an empty list raises no tooltip.
            if (listRewardConfigs.Count > 0) {
                Service.Get<SignalManager>().showDefenseModeChestTooltipSignal.Dispatch(listRewardConfigs);
            }
        }
    }
}
