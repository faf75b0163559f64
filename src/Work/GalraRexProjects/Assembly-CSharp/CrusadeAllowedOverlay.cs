/*
 * Marks a hero as defeated in the crusade. IsEnable scans CrusadeData.deadHeroes for the entry's
 * collectID. When the overlay is enabled, the mask and label are shown and the label gets the
 * defeat text. The collect data, mask and label are fixed at construction and read on each call.
 */
using rot.main.inventoryOverlay;
using UnityEngine;

using drataTo.Utils.Core;
using rot.net;

namespace rot.main.inventoryOverlay
{
    public class CrusadeAllowedOverlay : IOverlay
    {
        private GameObject mask;
        private UILabel text;
        private ICollectData collectData;

        public CrusadeAllowedOverlay(ICollectData collectData, GameObject mask, UILabel text)
        {
            this.collectData = collectData;
            this.mask = mask;
            this.text = text;
        }

        public void OnEnable()
        {
            NGUITools.SetActiveSelf(mask, true);
            NGUITools.SetActiveSelf(text.gameObject, true);
            text.text = LocalizationText.DEFEAT;
        }

        public void OnDisable()
        {
            NGUITools.SetActiveSelf(mask, false);
            NGUITools.SetActiveSelf(text.gameObject, false);
        }

        public bool IsEnable()
        {
            var crusadeData = Service.Get<CrusadeData>();
            var deadHeroes = crusadeData.deadHeroes;
            var isDead = false;
            // This is a linear scan that stops at the first match. An empty deadHeroes array gives
            // false, so nothing is masked.
            for (int i = 0; i < deadHeroes.Length; i ++)
            {
                if (collectData.collectID == deadHeroes[i])
                {
                    isDead = true;
                    break;
                }
            }
            return isDead;
        }

        public int Priority()
        {
            return 1;
        }
    }
}
