/*
 * An upgrade material card whose click, for equipment cards only, dispatches removal of its
 * collect ID from the upgrade materials.
 */
using UnityEngine;
using drataTo.Utils.Core;
using Logger.Scripts;

public class HeroUpgradeCardView : CardView
{
    protected override void OnClickCard(GameObject o)
    {
        if (type == CardViewType.EQUIP)
        {
			Service.Get<rot.main.datamanager.SignalManager>().removeHeroUpgradeMaterialSignal.Dispatch(collectID);
        }

    }
}
