/*
 * Masks heroes that cannot be used in the daily boss mode currently selected and shows a
 * not-allowed label over them. IsEnable inverts IsValid, which asks DailyBossDataManager about the
 * selected mode and this entry on every call.
 */
using rot.main.inventoryOverlay;
using UnityEngine;

using drataTo.Utils.Core;
using rot.main.dailyboss;
using rot.net;

namespace rot.main.inventoryOverlay
{
    public class DailyBossAllowedOverlay : IOverlay
    {
        private ICollectData collectData;
        private GameObject mask;
        private UILabel text;

        public DailyBossAllowedOverlay(ICollectData collectData, GameObject mask, UILabel text)
        {
            this.collectData = collectData;
            this.mask = mask;
            this.text = text;
        }

        public void OnEnable()
        {
            NGUITools.SetActiveSelf(mask, true);
            NGUITools.SetActiveSelf(text.gameObject, true);
            text.text = LocalizationText.DAILY_BOSS_NOT_ALLOWED;
        }

        public void OnDisable()
        {
            NGUITools.SetActiveSelf(mask, false);
            NGUITools.SetActiveSelf(text.gameObject, false);
        }

        public bool IsEnable()
        {
            return !IsValid();
        }

        public int Priority()
        {
            return 1;
        }

        /// <summary>
        /// The selected mode is read on every call, so changing the mode changes the result without
        /// rebuilding the overlay. The check passes collectData.ID together with that mode.
        /// </summary>
        private bool IsValid()
        {
            var mode = Service.Get<DailyBossDataManager>().DailyBossModeSelected;
            var valid = Service.Get<DailyBossDataManager>().IsValidHero(mode, collectData.ID);
            return valid;
        }

        public bool IsTrigger()
        {
            return true;
        }
    }
}
