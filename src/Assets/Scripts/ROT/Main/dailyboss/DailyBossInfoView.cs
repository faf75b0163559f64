using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.dailyboss
{
	// The boss of the chosen challenge and difficulty: its dungeon's name, boss and time limit.
	public class DailyBossInfoView : View
	{
		public UILabel lb_name;
		public UILabel lb_time;
		public DailyBossMonsterView bossView;

		public void ChangeDifficulty(DailyBossDifficulty difficulty)
		{
			DailyBossDataManager manager = Service.Get<DailyBossDataManager>();
			int dungeonId = manager.GetDungeonId(manager.DailyBossModeSelected, difficulty);
			DungeonInfo info = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(dungeonId);
			if (info == null)
			{
				bossView.Hide();
				return;
			}
			lb_name.text = Localization.Get(info.name);
			lb_time.text = Utils.TimeToStringWithouHour(info.time);
			bossView.Show(info.bossID);
		}
	}
}
