using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using Assets.Scripts.net.model.userdata;

namespace rot.main.starchest
{
	// The star chests of the scenario maps: a map of a difficulty earns up to 3 stars per normal dungeon;
	// each of its chests unlocks at its requiredStars and is claimed once (WorldMapData keeps the claimed ones).
	public class StarChestDataManager
	{
		public const int MAX_STAR_PER_DUNGEON = 3;

		public StarChestDataManager()
		{
			Service.Set(this);
		}

		public int GetMapId(int dungeonId)
		{
			DungeonInfo dungeon = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(dungeonId);
			return dungeon != null ? dungeon.mapID : 1;
		}

		public MapDifficulty GetMapDifficulty(int dungeonId)
		{
			DungeonInfo dungeon = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(dungeonId);
			return dungeon != null && Enum.IsDefined(typeof(MapDifficulty), dungeon.difficult) ? (MapDifficulty)dungeon.difficult : MapDifficulty.NORMAL;
		}

		public int GetMapStar(int mapId, MapDifficulty difficulty)
		{
			DungeonConfig dungeonConfig = Service.Get<ConfigManager>().GetDungeonConfig();
			WorldMapData worldMap = Service.Get<WorldMapData>();
			int stars = 0;
			foreach (DungeonInfo dungeon in dungeonConfig.GetDungeonInfosWithMapInNormal(mapId, difficulty))
			{
				stars += worldMap.Rating(dungeon.id, dungeonConfig);
			}
			return stars;
		}

		public int MaxMapStar(int mapId, MapDifficulty difficulty)
		{
			return Service.Get<ConfigManager>().GetDungeonConfig().GetDungeonInfosWithMapInNormal(mapId, difficulty).Count * MAX_STAR_PER_DUNGEON;
		}

		// the chests of the map, fewest stars first
		public List<ScenarioStarChestInfo> GetMapChestInfos(int mapId, MapDifficulty difficulty)
		{
			List<ScenarioStarChestInfo> chests = new List<ScenarioStarChestInfo>();
			foreach (ScenarioStarChestInfo info in Service.Get<ConfigManager>().GetScenarioStarChestConfig().chests.Values)
			{
				if (info.mapId == mapId && info.difficultyId == (int)difficulty)
				{
					chests.Add(info);
				}
			}
			chests.Sort((a, b) => a.requiredStars != b.requiredStars ? a.requiredStars.CompareTo(b.requiredStars) : a.id.CompareTo(b.id));
			return chests;
		}

		public StarChestStatus GetChestStatus(ScenarioStarChestInfo info)
		{
			ScenarioStarChest received = Service.Get<WorldMapData>().GetStarChest(info.id);
			if (received != null && received.claimed)
			{
				return StarChestStatus.CLAIMED;
			}
			return GetMapStar(info.mapId, (MapDifficulty)info.difficultyId) >= info.requiredStars ? StarChestStatus.UNLOCK : StarChestStatus.LOCK;
		}

		public bool HasClaimAllChestInMap(int mapId, MapDifficulty difficulty)
		{
			List<ScenarioStarChestInfo> chests = GetMapChestInfos(mapId, difficulty);
			for (int i = 0; i < chests.Count; i++)
			{
				if (GetChestStatus(chests[i]) != StarChestStatus.CLAIMED)
				{
					return false;
				}
			}
			return chests.Count > 0;
		}

		public List<GiftInfo> GetRewardInfos(ScenarioStarChestInfo info)
		{
			List<GiftInfo> gifts = new List<GiftInfo>();
			if (info == null || info.rewardTypes == null)
			{
				return gifts;
			}
			for (int i = 0; i < info.rewardTypes.Length; i++)
			{
				GiftType type;
				try
				{
					type = (GiftType)Enum.Parse(typeof(GiftType), info.rewardTypes[i], true);
				}
				catch (ArgumentException)
				{
					continue;
				}
				int quantity = info.rewardQuantities != null && i < info.rewardQuantities.Length ? info.rewardQuantities[i] : 1;
				int configId = info.rewardConfigIds != null && i < info.rewardConfigIds.Length ? info.rewardConfigIds[i] : 0;
				gifts.Add(new GiftInfo(type, quantity, configId > 0 ? configId.ToString() : string.Empty));
			}
			return gifts;
		}
	}
}
