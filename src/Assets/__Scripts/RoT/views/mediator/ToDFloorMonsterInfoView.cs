using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.dailyboss;
using strange.extensions.mediation.impl;

namespace rot.main.view.ToDTower
{
	// The monsters of the floor chosen (each kind once, over all its scenes) and the dungeon's name.
	public class ToDFloorMonsterInfoView : View
	{
		public UILabel lb_name;
		public UITable table_monster;

		private int curTower = 1;
		private DailyBossMonsterView[] monsterViews;

		protected override void Awake()
		{
			base.Awake();
			monsterViews = table_monster.GetComponentsInChildren<DailyBossMonsterView>(true);
		}

		public void ChangeTower(int towerId)
		{
			curTower = towerId;
		}

		public void ChangeFloor(int floor)
		{
			ConfigManager configManager = Service.Get<ConfigManager>();
			DungeonInfo dungeon = configManager.GetDungeonConfig().GetDungeon(curTower * TowerOfDevilsManager.MAP_ID_STEP + floor);
			List<int> monsters = new List<int>();
			if (dungeon != null)
			{
				lb_name.text = Localization.Get(dungeon.name);
				SceneInfo[] scenes = configManager.GetDungeonConfig().GetScenes(dungeon.id, dungeon.maxScene);
				for (int i = 0; scenes != null && i < scenes.Length; i++)
				{
					List<MobSpawnInfo> mobs = configManager.GetMobSpawnConfig().FindMobSpawnsInScene(scenes[i].id);
					for (int j = 0; j < mobs.Count; j++)
					{
						if (!monsters.Contains(mobs[j].id))
						{
							monsters.Add(mobs[j].id);
						}
					}
				}
			}
			else
			{
				lb_name.text = string.Empty;
			}
			for (int i = 0; i < monsterViews.Length; i++)
			{
				if (i < monsters.Count)
				{
					monsterViews[i].Show(monsters[i]);
				}
				else
				{
					monsterViews[i].Hide();
				}
			}
			table_monster.Reposition();
		}
	}
}
