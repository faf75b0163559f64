using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;

// The player's scenario map as the server sends it (UserData.mapData): the progress on each unlocked scenario
// and the star chests earned. A normal scenario keeps its best clear time (its stars follow the dungeon's star
// times), an elite one the best stars; both count today's entries for raids and re-buys.
public class WorldMapData
{
	public ScenarioProgress[] scenarioProgresses = new ScenarioProgress[0];
	public ScenarioStarChest[] receivedScenarioStarChests = new ScenarioStarChest[0];

	private Dictionary<int, ScenarioProgress> progressById = new Dictionary<int, ScenarioProgress>();

	public WorldMapData()
	{
	}

	// The map a player starts with before the server's data arrives: only the first scenario of each mode open.
	public void InitDataTest()
	{
		scenarioProgresses = new ScenarioProgress[0];
		receivedScenarioStarChests = new ScenarioStarChest[0];
		Prepare();
	}

	public void Prepare()
	{
		progressById = new Dictionary<int, ScenarioProgress>();
		if (scenarioProgresses == null)
		{
			scenarioProgresses = new ScenarioProgress[0];
		}
		if (receivedScenarioStarChests == null)
		{
			receivedScenarioStarChests = new ScenarioStarChest[0];
		}
		for (int i = 0; i < scenarioProgresses.Length; i++)
		{
			progressById[scenarioProgresses[i].scenarioId] = scenarioProgresses[i];
		}
		DungeonConfig config = GetDungeonConfig();
		if (config != null)
		{
			List<DungeonInfo> normal = config.GetAscendingDungeonInfo(DungeonMode.NORMAL);
			if (normal != null && normal.Count > 0)
			{
				Unlock(normal[0].id);
			}
		}
	}

	public ScenarioProgress GetScenarioProgress(int scenarioId)
	{
		ScenarioProgress progress;
		progressById.TryGetValue(scenarioId, out progress);
		return progress;
	}

	public bool IsScenarioUnlocked(int scenarioId)
	{
		ScenarioProgress progress = GetScenarioProgress(scenarioId);
		return progress != null && progress.IsUnlocked();
	}

	// The last scenario of the mode, in the map's order, that the player has opened.
	public ScenarioProgress GetHighestUnlockedScenario(DungeonMode mode)
	{
		ScenarioProgress highest = null;
		DungeonConfig config = GetDungeonConfig();
		List<DungeonInfo> list = config != null ? config.GetAscendingDungeonInfo(mode) : null;
		if (list != null)
		{
			for (int i = 0; i < list.Count; i++)
			{
				ScenarioProgress progress = GetScenarioProgress(list[i].id);
				if (progress != null && progress.IsUnlocked())
				{
					highest = progress;
				}
			}
			if (highest == null && list.Count > 0)
			{
				highest = new ScenarioProgress(list[0].id);
			}
		}
		return highest ?? new ScenarioProgress(0);
	}

	public int Rating(int scenarioId, DungeonConfig dungeonConfig)
	{
		ScenarioProgress progress = GetScenarioProgress(scenarioId);
		if (progress == null || !progress.IsCleared())
		{
			return 0;
		}
		DungeonInfo info = dungeonConfig != null ? dungeonConfig.GetDungeon(scenarioId) : null;
		if (info == null || info.mode == DungeonMode.ELITE)
		{
			return System.Math.Min(3, System.Math.Max(1, progress.progress));
		}
		if (progress.progress <= info.threeStarTime)
		{
			return 3;
		}
		if (progress.progress <= info.twoStarTime)
		{
			return 2;
		}
		return 1;
	}

	// A scenario won: keep the better result (a shorter time, or more elite stars) and open the scenarios it leads to.
	public void OnScenarioCompleted(int scenarioId, int result, DungeonConfig dungeonConfig)
	{
		ScenarioProgress progress = Unlock(scenarioId);
		DungeonInfo info = dungeonConfig != null ? dungeonConfig.GetDungeon(scenarioId) : null;
		bool elite = info != null && info.mode == DungeonMode.ELITE;
		if (!progress.IsCleared() || (elite ? result > progress.progress : result < progress.progress))
		{
			progress.progress = result;
		}
		if (info == null)
		{
			return;
		}
		int[] next = WorldMapDataTools.FindNextDungeonUnlock(scenarioId, dungeonConfig);
		for (int i = 0; i < next.Length; i++)
		{
			if (next[i] != -1 && next[i] != DungeonConfig.END_OF_SCENARIO)
			{
				Unlock(next[i]);
			}
		}
	}

	public int GetEnterCount(int scenarioId)
	{
		ScenarioProgress progress = GetScenarioProgress(scenarioId);
		return progress != null ? progress.enterCount : 0;
	}

	public void ResetEnterCount(int scenarioId)
	{
		ScenarioProgress progress = GetScenarioProgress(scenarioId);
		if (progress != null)
		{
			progress.enterCount = 0;
		}
	}

	// Adds the clears (a won battle or raid tickets used) to today's entries.
	public void SetClearCount(int scenarioId, int clearCount)
	{
		ScenarioProgress progress = GetScenarioProgress(scenarioId);
		if (progress != null)
		{
			progress.enterCount += clearCount;
		}
	}

	public bool CanMoveNextDungeon(int scenarioId)
	{
		DungeonConfig config = GetDungeonConfig();
		if (config == null || config.GetDungeon(scenarioId) == null)
		{
			return false;
		}
		int next = config.GetNextScenarioIdOf(scenarioId);
		return next != DungeonConfig.END_OF_SCENARIO && IsScenarioUnlocked(next);
	}

	public bool CanMovePreviousDungeon(int scenarioId)
	{
		DungeonConfig config = GetDungeonConfig();
		DungeonInfo info = config != null ? config.GetDungeon(scenarioId) : null;
		if (info == null)
		{
			return false;
		}
		List<DungeonInfo> list = config.GetAscendingDungeonInfo(info.mode);
		int index = list.IndexOf(info);
		return index > 0 && IsScenarioUnlocked(list[index - 1].id);
	}

	// The chests the server lists now replace or join the ones known.
	public void UpdateStarChestData(ScenarioStarChest[] chests)
	{
		if (chests == null)
		{
			return;
		}
		List<ScenarioStarChest> list = new List<ScenarioStarChest>(receivedScenarioStarChests);
		for (int i = 0; i < chests.Length; i++)
		{
			int index = list.FindIndex(c => c.id == chests[i].id);
			if (index >= 0)
			{
				list[index] = chests[i];
			}
			else
			{
				list.Add(chests[i]);
			}
		}
		receivedScenarioStarChests = list.ToArray();
	}

	public ScenarioStarChest GetStarChest(int chestId)
	{
		for (int i = 0; i < receivedScenarioStarChests.Length; i++)
		{
			if (receivedScenarioStarChests[i].id == chestId)
			{
				return receivedScenarioStarChests[i];
			}
		}
		return null;
	}

	private ScenarioProgress Unlock(int scenarioId)
	{
		ScenarioProgress progress = GetScenarioProgress(scenarioId);
		if (progress == null)
		{
			progress = new ScenarioProgress(scenarioId);
			List<ScenarioProgress> list = new List<ScenarioProgress>(scenarioProgresses);
			list.Add(progress);
			scenarioProgresses = list.ToArray();
			progressById[scenarioId] = progress;
		}
		else if (!progress.IsUnlocked())
		{
			progress.progress = ScenarioProgress.UNLOCKED;
		}
		return progress;
	}

	private static DungeonConfig GetDungeonConfig()
	{
		ConfigManager configManager = Service.Get<ConfigManager>();
		return configManager != null ? configManager.GetDungeonConfig() : null;
	}
}

// One scenario on the player's map: LOCKED, UNLOCKED (not yet won) or the best result, and today's entries.
public class ScenarioProgress
{
	public const int LOCKED = -2;
	public const int UNLOCKED = -1;

	public int scenarioId;
	public int progress = UNLOCKED;
	public int enterCount;

	public ScenarioProgress()
	{
	}

	public ScenarioProgress(int scenarioId)
	{
		this.scenarioId = scenarioId;
	}

	public bool IsUnlocked()
	{
		return progress != LOCKED;
	}

	public bool IsCleared()
	{
		return progress >= 0;
	}
}
