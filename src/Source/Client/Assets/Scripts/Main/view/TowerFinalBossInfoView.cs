using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// On the towers of devils screen, the final boss of the tower: shown on the last floor, with the health it kept
	// from the last try.
	public class TowerFinalBossInfoView : View
	{
		public GameObject wg_boss;
		public UILabel lb_name;
		public UILabel lb_hp;

		private int curTower = 1;
		private int curFloor = 1;

		public void Init()
		{
			Refresh();
		}

		public void ChangeTower(int towerId)
		{
			curTower = towerId;
			Refresh();
		}

		public void ChangeFloor(int floor)
		{
			curFloor = floor;
			Refresh();
		}

		private void Refresh()
		{
			TowerOfDevilsManager manager = Service.Get<TowerOfDevilsManager>();
			bool finalFloor = manager.IsFinalFloor(curTower, curFloor);
			NGUITools.SetActive(wg_boss, finalFloor);
			if (!finalFloor)
			{
				return;
			}
			DungeonInfo dungeon = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(curTower * TowerOfDevilsManager.MAP_ID_STEP + curFloor);
			lb_name.text = dungeon != null ? Localization.Get(dungeon.name) : string.Empty;
			int hp = manager.GetTowerFinalBoss(curTower).currentHp;
			lb_hp.text = hp < 0 ? "100%" : Utils.NumberFormat(hp);
		}
	}
}
