/*
 * Shows a selection widget on a hero that HeroTranscendDataManager reports as a transcend
 * material, checked on each IsEnable call. Its priority of 2 is the highest among the overlays in
 * this document.
 */
using UnityEngine;

using drataTo.Utils.Core;
using rot.main.inventoryOverlay;

namespace rot.main.inventoryOverlay
{
    public class InventoryTranscendOverLay : IOverlay
    {
        private GameObject wgSelect;
        private int heroCollectId;

        public InventoryTranscendOverLay(int heroCollectId, GameObject wgSelect)
        {
            this.wgSelect = wgSelect;
            this.heroCollectId = heroCollectId;
        }

        public void OnEnable()
        {
            NGUITools.SetActiveSelf(wgSelect, true);
        }

        public void OnDisable()
        {
            NGUITools.SetActiveSelf(wgSelect, false);
        }

        public bool IsEnable()
        {
            return Service.Get<HeroTranscendDataManager>().IsMaterial(heroCollectId);
        }

        public int Priority()
        {
            return 2;
        }
    }
}
