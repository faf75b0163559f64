using System.Collections.Generic;

namespace rot.config
{
	// The guild scenario (Config/ScenarioGuildConfig): its worlds (a world map region each) and the bosses
	// fought in them, each boss being a dungeon of the DungeonConfig; rows keyed by id.
	public class ScenarioGuildConfig
	{
		public Dictionary<string, ScenarioGuildWorldInfo> worlds = new Dictionary<string, ScenarioGuildWorldInfo>();
		public Dictionary<string, ScenarioGuildBossInfo> bosses = new Dictionary<string, ScenarioGuildBossInfo>();
		public Dictionary<string, ScenarioGuildRewardInfo> rewards = new Dictionary<string, ScenarioGuildRewardInfo>();

		// What a boss's chest gives the guilds of a rank (rows name the rank as ScenarioGuildRewardRank does).
		public ScenarioGuildRewardInfo[] GetGuildRewardInfoByBossAndRank(int bossId, ScenarioGuildRewardRank rank)
		{
			List<ScenarioGuildRewardInfo> list = new List<ScenarioGuildRewardInfo>();
			foreach (ScenarioGuildRewardInfo info in rewards.Values)
			{
				if (info.bossId == bossId && string.Equals(info.rank, rank.ToString(), System.StringComparison.OrdinalIgnoreCase))
				{
					list.Add(info);
				}
			}
			list.Sort((a, b) => a.id.CompareTo(b.id));
			return list.ToArray();
		}

		public ScenarioGuildBossInfo GetGuildBossInfoById(int id)
		{
			foreach (ScenarioGuildBossInfo boss in bosses.Values)
			{
				if (boss.id == id)
				{
					return boss;
				}
			}
			return null;
		}

		public ScenarioGuildBossInfo GetGuildBossInfoByDungeonId(int dungeonId)
		{
			foreach (ScenarioGuildBossInfo boss in bosses.Values)
			{
				if (boss.dungeonId == dungeonId)
				{
					return boss;
				}
			}
			return null;
		}

		public ScenarioGuildWorldInfo GetGuildWorldInfoByWorldId(int worldId)
		{
			foreach (ScenarioGuildWorldInfo world in worlds.Values)
			{
				if (world.id == worldId)
				{
					return world;
				}
			}
			return null;
		}

		public ScenarioGuildWorldInfo GetGuildWorldInfoByMapId(int mapId)
		{
			foreach (ScenarioGuildWorldInfo world in worlds.Values)
			{
				if (world.mapId == mapId)
				{
					return world;
				}
			}
			return null;
		}
	}

	public class ScenarioGuildWorldInfo
	{
		public int id { get; set; }
		public int mapId { get; set; }
		public string name { get; set; }
		// guild coins a reset of this world's bosses costs
		public int resetCoin { get; set; }
	}

	public class ScenarioGuildBossInfo
	{
		public int id { get; set; }
		public int worldId { get; set; }
		public int dungeonId { get; set; }
	}
}
