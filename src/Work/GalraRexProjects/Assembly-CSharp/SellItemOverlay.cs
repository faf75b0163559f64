/*
 * Highlights an entry that is in the multi-sell list, but only while the view state is MULTI_SELL.
 * Outside that state, IsEnable and IsTrigger both return false. Priority 0 is the lowest among the
 * overlays here.
 */
using drataTo.Utils.Core;
using rot.main.inventoryOverlay;
using UnityEngine;

namespace rot.main.inventoryOverlay
{
    public class SellItemOverlay : IOverlay
    {
        private int collectId;
        private GameObject wgSelected;

        public SellItemOverlay(int collectId, GameObject wgSelected)
        {
            this.collectId = collectId;
            this.wgSelected = wgSelected;
        }

        public void OnEnable()
        {
            NGUITools.SetActiveSelf(wgSelected, true);
        }

        public void OnDisable()
        {
            NGUITools.SetActiveSelf(wgSelected, false);
        }

        public bool IsEnable()
        {
            var viewState = Service.Get<GameStaticData>().GetCurViewState();
            // The view state is checked first, so MultiSellData is only consulted in multi-sell
            // mode. For example, MULTI_SELL with collectId 12 listed gives true, while NONE gives
            // false even if 12 is still listed.
            if (viewState != ViewState.MULTI_SELL)
            {
                return false;
            }
            var data = Service.Get<MultiSellData>();
            if (data.Constains(collectId))
            {
                return true;
            }
            return false;
        }

        public int Priority()
        {
            return 0;
        }

        public bool IsTrigger()
        {
            return Service.Get<GameStaticData>().GetCurViewState() == ViewState.MULTI_SELL;
        }
    }
}
