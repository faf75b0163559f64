/*
 * Masks an entry as defeated using the same dead-hero check as the crusade overlay: IsEnable scans
 * CrusadeData.deadHeroes for the entry's collectID. When enabled, the label is activated before
 * the mask and given the defeat text. Disabling hides both.
 */
using rot.main.inventoryOverlay;
using UnityEngine;

using drataTo.Utils.Core;
using rot.net;

namespace rot.main.inventoryOverlay
{
    public class MiningAllowedOverlay : IOverlay
    {
        private GameObject mask;
        private UILabel text;
        private ICollectData collectData;

        public MiningAllowedOverlay(ICollectData collectData, GameObject mask, UILabel text)
        {
            this.collectData = collectData;
            this.mask = mask;
            this.text = text;
        }

        public void OnEnable()
        {
            NGUITools.SetActiveSelf(text.gameObject, true);
            NGUITools.SetActiveSelf(mask, true);
            text.text = LocalizationText.DEFEAT;
        }

        public void OnDisable()
        {
            NGUITools.SetActiveSelf(text.gameObject, false);
            NGUITools.SetActiveSelf(mask, false);
        }

        public bool IsEnable()
        {
            var crusadeData = Service.Get<CrusadeData>();
            var deadHeroes = crusadeData.deadHeroes;
            var isDead = false;
            // Stops at the first matching ID. An empty deadHeroes array leaves the overlay off.
            // The data is taken from the service on every call, so results are not kept between
            // calls.
            for (int i = 0; i < deadHeroes.Length; i++)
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
