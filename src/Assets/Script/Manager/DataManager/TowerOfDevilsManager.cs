using System.Collections.Generic;
using drataTo.Utils.Core;
using LitJson2;
using UnityEngine;

// The towers of devils: a tower's floors are the dungeons of map towerId * 1000 (floor = dungeon id - map id),
// the last floor holds the final boss, each floor gives a first-conquest reward, and each devil shard
// (3000000 + (tower - 1) * 1000 + index) belongs to one tower.
public class TowerOfDevilsManager
{
	public const int MAP_ID_STEP = 1000;
	public const int DEFAULT_FLOOR_COUNT = 25;
	private const int SHARD_ID_BASE = 3000000;
	// the floors' first-conquest rewards ship as JSON, keyed "<towerId>_<floorId>"
	public const string REWARD_CONFIG_PATH = "Config/TowerRewardConfig";

	private readonly Dictionary<int, TowerFinalBoss> finalBosses = new Dictionary<int, TowerFinalBoss>();
	private Dictionary<string, TowerRewardInfo> rewards = new Dictionary<string, TowerRewardInfo>();

	public TowerOfDevilsManager()
	{
		LoadRewards();
		Service.Set<TowerOfDevilsManager>(this);
	}

	private void LoadRewards()
	{
		TextAsset asset = Resources.Load<TextAsset>(REWARD_CONFIG_PATH);
		if (asset != null && !string.IsNullOrEmpty(asset.text))
		{
			rewards = JsonMapper.ToObject<Dictionary<string, TowerRewardInfo>>(asset.text);
		}
	}

	public int GetFloorCount(int towerId)
	{
		DungeonConfig dungeonConfig = Service.Get<ConfigManager>().GetDungeonConfig();
		if (dungeonConfig != null && dungeonConfig.map != null)
		{
			foreach (MapInfo map in dungeonConfig.map.Values)
			{
				if (map.id == towerId * MAP_ID_STEP && map.maxDungeon > 0)
				{
					return map.maxDungeon;
				}
			}
		}
		return DEFAULT_FLOOR_COUNT;
	}

	public bool IsFinalFloor(int towerId, int floor)
	{
		return floor >= GetFloorCount(towerId);
	}

	public TowerFinalBoss GetTowerFinalBoss(int towerId)
	{
		TowerFinalBoss boss;
		if (!finalBosses.TryGetValue(towerId, out boss))
		{
			boss = new TowerFinalBoss(towerId);
			finalBosses[towerId] = boss;
		}
		return boss;
	}

	// A floor's first-conquest reward is taken once the floor is cleared.
	public bool HasClaimFirstConquestReward(int towerId, int floor)
	{
		ScenarioProgress progress = Service.Get<WorldMapData>().GetScenarioProgress(towerId * MAP_ID_STEP + floor);
		return progress != null && progress.IsCleared();
	}

	public TowerRewardInfo GetTowerRewardInfo(int towerId, int floor)
	{
		TowerRewardInfo info;
		if (rewards == null || !rewards.TryGetValue(towerId + "_" + floor, out info))
		{
			info = new TowerRewardInfo();
			info.towerId = towerId;
			info.floorId = floor;
		}
		return info;
	}

	public ShardInfo GetShardInfo(int shardId)
	{
		ShardInfo info;
		Service.Get<ConfigManager>().GetTowerOfDevilsConfig().shardInfo.TryGetValue(shardId.ToString(), out info);
		return info;
	}

	// The tower a devil shard belongs to.
	public int GetTowerHasShard(int shardId)
	{
		ShardInfo info = GetShardInfo(shardId);
		if (info != null && info.towerId > 0)
		{
			return info.towerId;
		}
		return (shardId - SHARD_ID_BASE) / MAP_ID_STEP + 1;
	}
}
