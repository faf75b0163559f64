/*
 * Holds guild tables in four string-keyed dictionaries and, once MapValue runs, three derived
 * caches that index buildings by unlock level and by group, and check-in rewards by guild level.
 * The building and check-in lookups read only those caches, so they return empty results until
 * MapValue is called after the dictionaries are filled, and they must be refreshed by calling it
 * again after any later change. The building query merges unlock levels to pick the highest level
 * of each building group, while the group query filters and sorts by building level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

public class GuildConfig
{
    public Dictionary<string, GuildLevelConfig> levels = new Dictionary<string, GuildLevelConfig>();
	public Dictionary<string, GuildBuildingConfig> buildings = new Dictionary<string, GuildBuildingConfig>();
	public Dictionary<string, GuildCheckInOrderInfo> checkInRewards = new Dictionary<string, GuildCheckInOrderInfo>();
	public Dictionary<string, GuildInnHirePriceInfo> hirePrices = new Dictionary<string, GuildInnHirePriceInfo>();
	
	private Dictionary<int, List<GuildBuildingConfig>> cacheWithKeyIsGuildLevel = new Dictionary<int, List<GuildBuildingConfig>>();
	private Dictionary<GuildBuildingType, List<GuildBuildingConfig>>  cacheWithKeyIsBuildingGroup = new Dictionary<GuildBuildingType, List<GuildBuildingConfig>>();
	private Dictionary<int, List<GuildCheckInOrderInfo>> cacheChechInWithGuildLevel = new Dictionary<int, List<GuildCheckInOrderInfo>>();
	

	/// <summary>
	/// Rebuilds all three caches from scratch; each call replaces the old dictionaries, so rows
	/// removed from the source tables also drop out of the caches.
	/// </summary>
	public void MapValue()
	{
		this.CacheWithGuildLevel();
		this.CacheWithBuildingGroup();
		this.CacheCheckInWithGuildLevel();
	}
	
	
	/// <summary>
	/// Levels are keyed by their decimal string, so level 3 reads levels["3"]; a level with no row
	/// yields 99999.
	/// </summary>
	public int GetCoinRequirement(int level)
	{
		if (this.levels.ContainsKey(level.ToString()))
		{
			return this.levels[level.ToString()].guildCoinRequirement;
		}
		return 99999;
	}
	
	public int MaxGuildLevel()
	{
		// Starting at 1 means an empty table, or one whose levels are all below 1, reports 1.
		int max = 1;
        foreach (KeyValuePair<string, GuildLevelConfig> level in levels)
        {
            if (level.Value.level > max)
            {
                max = level.Value.level;
            }
        }

        return max;
	}
	
	
	
	
	/// <summary>
	/// Returns the cached list itself, already sorted by id, so a caller that modifies it changes
	/// later results; an unknown level gets a fresh empty list.
	/// </summary>
	public List<GuildCheckInOrderInfo> GetCheckInOrderInfos(int guildLevel)
	{
		if(cacheChechInWithGuildLevel.ContainsKey(guildLevel))
		{
			return cacheChechInWithGuildLevel[guildLevel];
		}
		return new List<GuildCheckInOrderInfo>();
	}
	
	
	/// <summary>
	/// For each building group, picks the entry with the highest buildingLevel among buildings
	/// unlocked exactly at guildLevel or, with getAll, at any level from 1 to guildLevel. Example:
	/// group 2 has building level 1 unlocked at guild level 1 and building level 2 unlocked at
	/// guild level 3; for guildLevel 3 with getAll the result holds the building level 2 entry. If
	/// nothing unlocks exactly at guildLevel, the result is empty even with getAll. Output order
	/// follows dictionary enumeration and is not sorted.
	/// </summary>
	public List<GuildBuildingConfig> GetListBuildingHighestLevelAvailableWithGuildLevel(int guildLevel, bool getAll)
	{
		List<GuildBuildingConfig> ret = new List<GuildBuildingConfig>();
		
		if(cacheWithKeyIsGuildLevel.ContainsKey(guildLevel))
		{
			Dictionary<int, GuildBuildingConfig> mapOld = new Dictionary<int, GuildBuildingConfig>();
			// Copied so the AddRange below doesn't grow the cached list.
			List<GuildBuildingConfig> list = new List<GuildBuildingConfig>(cacheWithKeyIsGuildLevel[guildLevel]);
			
			if(getAll)
			{
				for(int i = guildLevel - 1; i >= 1; --i)
				{
					if(cacheWithKeyIsGuildLevel.ContainsKey(i))
					{
						list.AddRange(cacheWithKeyIsGuildLevel[i]); 
					}
				}
			}
			
			for(int i = 0; i < list.Count; ++i)
			{
				GuildBuildingConfig building = list[i];
 				// On equal buildingLevel the first entry seen stays, and entries unlocked at
 				// guildLevel are seen before those at lower levels.
 				if(!mapOld.ContainsKey(building.buildingGroup))
				{
					mapOld.Add(building.buildingGroup, building);
				}else
				{
					if(building.buildingLevel > 	mapOld[building.buildingGroup].buildingLevel)
					{
						mapOld[building.buildingGroup] = building;
					}
				}
			}
			foreach(KeyValuePair<int, GuildBuildingConfig> itor in mapOld)
			{
				ret.Add(itor.Value);
			}
			
		}
		
		return ret;
	}
	
	
	/// <summary>
	/// A guildLevelValidate of -1 keeps every building in the group; any other value keeps only
	/// buildings unlocked exactly at that level. The result is a new list sorted by ascending
	/// buildingLevel, and it is empty for an unknown group.
	/// </summary>
	public List<GuildBuildingConfig> GetListBuildingWithGroup(GuildBuildingType type, int guildLevelValidate = -1)
	{
		List<GuildBuildingConfig> list = new List<GuildBuildingConfig>();
		
		if(cacheWithKeyIsBuildingGroup.ContainsKey(type))
		{
			List<GuildBuildingConfig> listOrigin = cacheWithKeyIsBuildingGroup[type];
			
			for(int i = 0; i< listOrigin.Count; ++i)
			{
				bool isValidate = guildLevelValidate == -1 ? true : listOrigin[i].guildLevelUnLock == guildLevelValidate;
				if(isValidate)
				{
					list.Add(listOrigin[i]);
				}	
			}
			
		}
		
		list.Sort(Comparer);
		
		return list;
	}
	
	/// <summary>
	/// Throws KeyNotFoundException when no row exists for the grade.
	/// </summary>
	public GuildInnHirePriceInfo GetHireInfo(int grade)
	{
		return this.hirePrices[grade.ToString()];
	}
	
	
	private void CacheWithGuildLevel()
	{
		this.cacheWithKeyIsGuildLevel = new Dictionary<int, List<GuildBuildingConfig>>();
		foreach(KeyValuePair<string, GuildBuildingConfig> itor in this.buildings)
		{
			int guildLevel = itor.Value.guildLevelUnLock;
			if(!cacheWithKeyIsGuildLevel.ContainsKey(itor.Value.guildLevelUnLock))
			{
				cacheWithKeyIsGuildLevel.Add(guildLevel, new List<GuildBuildingConfig>());
			}
			cacheWithKeyIsGuildLevel[guildLevel].Add(itor.Value);
		}
	} 

	private void CacheWithBuildingGroup()
	{
		this.cacheWithKeyIsBuildingGroup = new Dictionary<GuildBuildingType, List<GuildBuildingConfig>>();
		
		foreach(KeyValuePair<string, GuildBuildingConfig> itor in this.buildings)
		{
			// The int group becomes the enum key, matching the type GetListBuildingWithGroup looks
			// up by.
			GuildBuildingType type = (GuildBuildingType)itor.Value.buildingGroup;
			if(!cacheWithKeyIsBuildingGroup.ContainsKey(type))
			{
				this.cacheWithKeyIsBuildingGroup.Add(type, new List<GuildBuildingConfig>());
			}
			this.cacheWithKeyIsBuildingGroup[type].Add(itor.Value);
		}
		
	}
	
	private void CacheCheckInWithGuildLevel()
	{
		this.cacheChechInWithGuildLevel = new Dictionary<int, List<GuildCheckInOrderInfo>>();
		
		foreach(KeyValuePair<string, GuildCheckInOrderInfo> itor in this.checkInRewards)
		{
			if(!this.cacheChechInWithGuildLevel.ContainsKey(itor.Value.guildLevel))
			{
				this.cacheChechInWithGuildLevel.Add(itor.Value.guildLevel, new List<GuildCheckInOrderInfo>());
			}
			this.cacheChechInWithGuildLevel[itor.Value.guildLevel].Add(itor.Value);
		}
		
		foreach(KeyValuePair<int, List<GuildCheckInOrderInfo>> itor in this.cacheChechInWithGuildLevel)
		{
			itor.Value.Sort(ComparerCheckInOrder);
		}
	}
	
	
	private int Comparer(GuildBuildingConfig a, GuildBuildingConfig b)
	{
		return a.buildingLevel.CompareTo(b.buildingLevel);
	}
	
	private int ComparerCheckInOrder(GuildCheckInOrderInfo a, GuildCheckInOrderInfo b)
	{
		return a.id.CompareTo(b.id);
	}
	
}

public class GuildLevelConfig
{
    public int level { get; set; }
	public int guildCoinRequirement { get; set; }
}


public class GuildBuildingConfig
{
    public int id { get; set; }
	public int buildingLevel { get; set; }
	public int buildingGroup { get; set; }
	public int guildLevelUnLock { get; set; }
	public string unlockDescription { get; set; }
	public string lockDescription { get; set; }
	public int enableReview { get; set; }

	public GuildBuildingType GetBuildingType()
	{
		return (GuildBuildingType)this.buildingGroup;
	}
	
	public bool IsEnableReview()
	{
		return this.enableReview == 1;
	}
}

public class GuildCheckInOrderInfo
{
	public int id { get; set; }
	public string checkInOrder { get; set; }
	public int guildLevel { get; set; }
	public int gold { get; set; }
	public int scenarioKey { get; set; }
	
	
	/// <summary>
	/// Splits checkInOrder on '-' and keeps only pieces that parse as int, so "3-x-5" gives [3, 5]
	/// and "1--2" gives [1, 2].
	/// </summary>
	public int[] GetArray()
	{
		List<int> array = new List<int>();
		string[] strings = this.checkInOrder.Split(Convert.ToChar ("-"));
		for (int i = 0; i < strings.Length; i++) 
		{
			int j;
			bool check = int.TryParse(strings[i], out j);
			if(check)
			{
				array.Add(j);
			}
		}
		return array.ToArray();
	}
}

public class GuildInnHirePriceInfo
{
	public int grade { get; set; }
	public int guildCoinRequire { get; set; }
	public int guildCoinAcquire { get; set; }
	public int limitTimes { get; set; }
}
