namespace rot.main.datamanager
{
	// The dungeon being played: its config, its scenes and the one in play (CurrentScenes, -1 before the first),
	// the mobs its scenes spawn (each with its wave and the spawn cells it uses), and the revives used in this run.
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
			int sceneID = CurrentSceneID();
			int max = 0;
			for (int i = 0; i < mobSpawns.Length; i++)
			{
				if (mobSpawns[i].sceneID == sceneID)
				{
					max += mobSpawns[i].cellIds.Count;
				}
			}
			return max;
		}

		// The mob that the current scene spawns in this wave on the spawn cell with this index.
		public MobSpawnInfo GetMobSpawnInfo(int wave, int index)
		{
			int sceneID = CurrentSceneID();
			for (int i = 0; i < mobSpawns.Length; i++)
			{
				MobSpawnInfo info = mobSpawns[i];
				if (info.sceneID == sceneID && info.wave == wave && info.cellIds.Contains(index))
				{
					return info;
				}
			}
			return null;
		}

		// The next timed spawn of the current scene that is due at this time; each one is handed out once.
		public MobSpawnInfo GetMobSpawnInfoByTime(float time)
		{
			int sceneID = CurrentSceneID();
			for (int i = 0; i < mobSpawns.Length; i++)
			{
				MobSpawnInfo info = mobSpawns[i];
				if (info.sceneID == sceneID && time > info.time)
				{
					info.time = double.MaxValue;
					return info;
				}
			}
			return null;
		}

		private int CurrentSceneID()
		{
			return scenes[CurrentScenes].id;
		}
	}
}
