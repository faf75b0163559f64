using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view.ToDTower
{
	// The floor chosen: its number, locked or cleared, and the mark of the final boss's floor.
	public class ToDFloorView : View
	{
		public UILabel lb_floor;
		public GameObject wg_lock;
		public GameObject wg_clear;
		public GameObject wg_finalBoss;

		private int curTower = 1;
		private int curFloor = 1;

		public void ChangeTower(int towerId)
		{
			curTower = towerId;
		}

		public void ChangeFloor(int floor)
		{
			curFloor = floor;
			TowerOfDevilsManager manager = Service.Get<TowerOfDevilsManager>();
			lb_floor.text = curFloor.ToString();
			NGUITools.SetActive(wg_lock, !TowerOfDevilUI.IsFloorUnlocked(curTower, curFloor));
			NGUITools.SetActive(wg_clear, manager.HasClaimFirstConquestReward(curTower, curFloor));
			NGUITools.SetActive(wg_finalBoss, manager.IsFinalFloor(curTower, curFloor));
		}
	}
}
