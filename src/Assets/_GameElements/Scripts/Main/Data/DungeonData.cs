using drataTo.Utils.Core;

namespace rot.main.datamanager
{
	// The dungeon being played: its config, its scenes and the one in play (CurrentScenes, -1 before the first),
	// the mobs its scenes spawn, and the revives used in this run.
	public class DungeonData
	{
		public DungeonInfo CurrentDungeon { get; set; }
		public int CurrentScenes { get; set; }
		public SceneInfo[] scenes;
		public MobSpawnInfo[] mobSpawns;
		public int reviveTimes;

		public DungeonData()
		{
			CurrentScenes = -1;
			scenes = new SceneInfo[0];
			mobSpawns = new MobSpawnInfo[0];
		}

		public void CalculateMaxMobInDungeon()
		{
			int total = 0;
			for (int i = 0; i < mobSpawns.Length; i++)
			{
				total += mobSpawns[i].cellIds.Count;
			}
			CurrentDungeon.totalMob = total;
		}

		public int GetMaxMobInScene()
		{
			return MobSpawns().GetMaxEnemyInScene(mobSpawns, CurrentSceneID());
		}

		public MobSpawnInfo GetMobSpawnInfo(int wave, int index)
		{
			return MobSpawns().FindMobSpawnInfo(mobSpawns, CurrentSceneID(), wave, index);
		}

		public MobSpawnInfo GetMobSpawnInfoByTime(float time)
		{
			return MobSpawns().FindMobSpawnInfoByTime(mobSpawns, CurrentSceneID(), time);
		}

		private int CurrentSceneID()
		{
			return scenes[CurrentScenes].id;
		}

		private static MobSpawnConfig MobSpawns()
		{
			return Service.Get<ConfigManager>().GetMobSpawnConfig();
		}
	}
}
