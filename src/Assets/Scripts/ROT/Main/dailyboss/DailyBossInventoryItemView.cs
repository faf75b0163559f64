using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.inventoryOverlay;
using UnityEngine;

namespace rot.main.dailyboss
{
	// A hero card of the daily boss team screen: it counts for the chosen challenge's team, and a hero the challenge
	// does not allow is masked (DailyBossAllowedOverlay).
	public class DailyBossInventoryItemView : NormalInventoryItemView
	{
		public GameObject mask_notAllowed;
		public UILabel lb_notAllowed;

		protected override Purpose GetTeamID()
		{
			return DailyBossUI.GetPurpose(Service.Get<DailyBossDataManager>().DailyBossModeSelected);
		}

		protected override List<IOverlay> NormalStateOverLayConfig()
		{
			List<IOverlay> list = base.NormalStateOverLayConfig();
			if (collectType == CollectType.HERO)
			{
				list.Add(new DailyBossAllowedOverlay(collectData, mask_notAllowed, lb_notAllowed));
			}
			return list;
		}
	}
}
