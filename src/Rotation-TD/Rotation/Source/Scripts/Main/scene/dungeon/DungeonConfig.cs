/*
 * Holds the map, difficulty, dungeon and scene tables and answers lookups over them.
 * OnDeserialized must run first: it fills the id cache used by GetDungeon and builds the normal
 * and elite lists, each sorted by DungeonInfo.CompareTo, that the next-dungeon lookups walk. Map,
 * difficulty and scene lookups walk their dictionaries by the keys "1" up to Count. Dungeon
 * lookups go through the id cache, the sorted lists or the dungeon values directly.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using rot.tools.pattern;

public class DungeonConfig
{
    /// <summary>
    /// Returned by the next-dungeon lookups when nothing follows the given dungeon.
    /// </summary>
    public const int END_OF_SCENARIO = -1;
    /// <summary>
    /// map, difficult and scene are read by the keys "1" through Count, so their keys must be
    /// contiguous from "1". A gap makes the indexer throw KeyNotFoundException.
    /// </summary>
    public Dictionary<string, MapInfo> 			map 		= new Dictionary<string,MapInfo>();
	public Dictionary<string, DifficultInfo>	difficult 	= new Dictionary<string,DifficultInfo>();
	public Dictionary<string, DungeonInfo> 		dungeon 	= new Dictionary<string,DungeonInfo>();
	public Dictionary<string, SceneInfo> 		scene 		= new Dictionary<string,SceneInfo>();

    /// <summary>
    /// These caches stay null or empty until OnDeserialized runs.
    /// </summary>
    private List<DungeonInfo> ascendingDungeonInfoNormal;
    private List<DungeonInfo> ascendingDungeonInfoElite;
    private Dictionary<int, DungeonInfo> cacheDungeonInfo = new Dictionary<int, DungeonInfo>();
    private int[] cacheBossStandingID;

    /// <summary>
    /// Matches on each entry's id field rather than its dictionary key, and returns null when none
    /// matches.
    /// </summary>
    public MapInfo GetMap(int id)
    {
        for(int i=1; i<=map.Count; ++i)
        {
            MapInfo item = map[i.ToString()];
            if(item.id == id)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the highest id among DUNGEON-type maps, or 1 when there is none.
    /// </summary>
    public int GetEndMapID()
    {
        int result = 1;
        for (int i = 1; i <= map.Count; ++i)
        {
            MapInfo item = map[i.ToString()];
            if(item.type == MapType.DUNGEON && item.id > result)
            {
                result = item.id;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns the highest id in the mode's sorted list that matches both map and difficulty, or 1
    /// when none matches.
    /// </summary>
    public int GetEndDungeonOfMap(DungeonMode mode, int mapID, int difficultID)
    {
        var list = GetAscendingDungeonInfo(mode);
        int result = 1;

        for (int i = 0; i < list.Count; ++i)
        {
            if(list[i].mapID == mapID &&
                list[i].difficult == difficultID &&
                list[i].id > result)
            {
                result = list[i].id;
            }
        }

        return result;
    }

    /// <summary>
    /// Walks the sorted list for the mode, whose order is difficulty, then map, then id, so the
    /// next dungeon can lie on another map or difficulty. With ids [101, 102, 201], 102 gives 201,
    /// while 201 or an unknown id gives -1.
    /// </summary>
    public int GetNextDungeon(int dungeonID, DungeonMode mode)
    {
        int result = END_OF_SCENARIO;
        List<DungeonInfo> list;

        if(mode == DungeonMode.NORMAL)
        {
            list = ascendingDungeonInfoNormal;
        }
        else
        {
            list = ascendingDungeonInfoElite;
        }

        for (int i = 0; i < list.Count; ++i )
        {
            DungeonInfo item = list[i];
            if (item.id == dungeonID && i < list.Count - 1)
            {
                result = list[i + 1].id;
            }
        }

        return result;
    }

    public List<MapInfo> GetAllDungeonMaps(MapType mapType)
    {
        List<MapInfo> result = new List<MapInfo>();

        for (int i = 1; i <= map.Count; ++i)
        {
            MapInfo item = map[i.ToString()];
            if (item.type == mapType)
            {
                result.Add(item);
            }
        }

        return result;
    }

    public DifficultInfo GetDifficult(int id)
    {
        for (int i = 1; i <= difficult.Count; ++i)
        {
            DifficultInfo item = difficult[i.ToString()];
            if (item.id == id)
            {
                return item;
            }
        }
        return null;
    }

    public DifficultInfo GetDifficultByName(string name)
    {
        for (int i = 1; i <= difficult.Count; ++i)
        {
            DifficultInfo item = difficult[i.ToString()];
            if (item.name == name)
            {
                return item;
            }
        }
        return null;
    }

    public DifficultInfo[] GetDifficults()
    {
        DifficultInfo[] array = new DifficultInfo[difficult.Count];
        for (int i = 1; i <= difficult.Count; ++i)
        {
            array[i - 1] = difficult[i.ToString()];
        }

        return array;
    }

    public DungeonInfo GetDungeon(int id)
    {
        DungeonInfo result;
        cacheDungeonInfo.TryGetValue(id, out result);
        return result;
    }

    /// <summary>
    /// Fills at most maxDungeon slots in dictionary order, then sorts by id with empty slots last.
    /// For example, maxDungeon 12 with 5 matches gives 5 sorted dungeons followed by 7 nulls.
    /// </summary>
    public DungeonInfo[] GetDungeons(DungeonMode mode, int mapID, int difficult, int maxDungeon)
    {

        DungeonInfo[] array = new DungeonInfo[maxDungeon];
        int arrayCount = 0;
        foreach(DungeonInfo item in dungeon.Values)
        {
            if (item.mode == mode
				&& item.mapID == mapID 
				&& item.difficult == difficult)
            {
                array[arrayCount++] = item;
            }

            if (arrayCount >= maxDungeon)
            {
                break;
            }
        }

        List<DungeonInfo> list = new List<DungeonInfo>(array);
        list.Sort(ComparerDungeonId);
        array = list.ToArray();
        return array;
    }

    private int ComparerDungeonId(DungeonInfo a, DungeonInfo b)
    {
        if (a == null || b == null)
        {
            // A null sorts after any non-null value, and two nulls compare equal.
            return a == null ? (b == null ? 0 : 1) : -1;
        }
        return a.id.CompareTo(b.id);
    }

    public List<DungeonInfo> GetDungeonInfosWithMapInNormal(int mapId, MapDifficulty difficulty)
    {
        // The capacity is fixed at 12, so the list can hold trailing null entries.
        return new List<DungeonInfo>(
            GetDungeons(DungeonMode.NORMAL, mapId, (int)difficulty, 12));
    }
	
	/// <summary>
	/// Each scene is placed at index order - 1, so order must run from 1 to maxScene; a larger
	/// order throws IndexOutOfRangeException. Slots with no scene stay null. A repeated order
	/// overwrites its slot but still counts toward the early stop.
	/// </summary>
	public SceneInfo[] GetScenes(int dungeonID, int maxScene)
    {
        SceneInfo[] array = new SceneInfo[maxScene];
        int arrayCount = 0;

        for (int i = 1; i <= scene.Count; ++i )
        {
            SceneInfo item = scene[i.ToString()];
            if (item.dungeonID == dungeonID)
            {
                array[item.order - 1] = item;
                ++arrayCount;
            }
            
            if (arrayCount >= array.Length)
            {
                break;
            }
        }

        return array;
    }

    /// <summary>
    /// CacheData uses Add, so duplicate dungeon ids, or a second call, throw ArgumentException.
    /// </summary>
    public void OnDeserialized()
    {
        CacheData();
        ProcessDungeonInfo();
    }

    /// <summary>
    /// Searches only the sorted lists, so dungeons on maps with mapID 1000 or above report false.
    /// </summary>
    public bool IsScenarioIdExist(int scenarioId)
    {
        for (int c = ascendingDungeonInfoNormal.Count, i = 0; i < c; i++)
        {
            var dungeonInfo = ascendingDungeonInfoNormal[i];
            if (dungeonInfo.id == scenarioId)
            {
                return true;
            }
        }

        for (var i = 0; i < ascendingDungeonInfoElite.Count; i++)
        {
            var dungeonInfo = ascendingDungeonInfoElite[i];
            if (dungeonInfo.id == scenarioId)
            {
                return true;
            }
        }

        return false;
    }

    public int GetNextScenarioIdOf(int scenarioId)
    {
        int result = END_OF_SCENARIO;
        // scenarioId must be a known dungeon id; otherwise dungeonInfo is null and reading its
        // mode throws.
        DungeonInfo dungeonInfo = GetDungeon(scenarioId);
        List<DungeonInfo> list = GetAscendingDungeonInfo(dungeonInfo.mode);
        for (int c = list.Count, i = 0; i < c; i++)
        {
            var item = list[i];
            if (item.id == scenarioId && i < c - 1)
            {
                result = list[i + 1].id;
            }
        }

        return result;
    }

    /// <summary>
    /// Built once on first call from every dungeon with a positive bossID, in dictionary order,
    /// with duplicates kept.
    /// </summary>
    public int[] GetStandingBossIDs()
	{
        if (cacheBossStandingID == null) {
			List<int> list = new List<int> ();
            foreach (var item in dungeon){
                if (item.Value.bossID > 0){
					list.Add(item.Value.bossID);
				}
			}
			cacheBossStandingID = list.ToArray();
		}
		return cacheBossStandingID;
	}

    public List<DungeonInfo> GetAscendingDungeonInfo(DungeonMode mode)
    {
        return mode == DungeonMode.NORMAL ? ascendingDungeonInfoNormal : ascendingDungeonInfoElite;
    }

    /// <summary>
    /// Only dungeons with mapID below 1000 and mode NORMAL or ELITE enter the lists. Sort uses
    /// DungeonInfo.CompareTo.
    /// </summary>
    private void ProcessDungeonInfo()
    {
        ascendingDungeonInfoNormal = new List<DungeonInfo>();
        ascendingDungeonInfoElite = new List<DungeonInfo>();
        for (int c = dungeon.Values.Count, i = 0; i < c; i++)
        {
            var dungeon_ = dungeon.Values.ElementAt(i);
            if (dungeon_.mapID < 1000)
            {
                switch (dungeon_.mode)
                {
                    case DungeonMode.NORMAL:
                        ascendingDungeonInfoNormal.Add(dungeon_);
                        break;
                    case DungeonMode.ELITE:
                        ascendingDungeonInfoElite.Add(dungeon_);
                        break;
                }
            }
        }

        ascendingDungeonInfoElite.Sort();
        ascendingDungeonInfoNormal.Sort();
    }

    private void CacheData()
    {
        foreach(var pair in dungeon){
            cacheDungeonInfo.Add(pair.Value.id, pair.Value);
        }
    }
}

public class MapInfo
{
    public int id {
        get;
        set;
    }

	public string name {
		get;
        set;
	}

	public MapType type {
		get;
        set;
    }

    public int maxDungeon {
		get;
        set;
	}

    public int bonusTime {
        get;
        set;
    }
}

public class DifficultInfo
{
    public static int NORMAL = 1;
    public static int HARD = 2;
    public static int HELL = 3;

	public int id {
		get;
        set;
	}

	public string name {
		get;
        set;
	}
}

public class DungeonInfo : IComparable<DungeonInfo>
{
    public static int CAN_MOVE = 0;
    public static int CANT_MOVE_PREVIOUS = 1;
    public static int CANT_MOVE_NEXT = 2;

    public int totalMob = 0;

    public int id { get; set; }

    public int eliteModeID {
        get;
        set;
    }

	public int mapID {
		get;
        set;
	}

	public string name {
		get;
        set;
	}

	public int difficult {
		get;
        set;
	}

	public int delayBoss {
		get;
        set;
	}

	public int userExp {
		get;
        set;
	}

	public int heroExp {
		get;
        set;
	}

	public int maxScene {
		get;
        set;
	}

	public int time {
		get;
        set;
	}

    public int twoStarTime {
        get;
        set;
    }

    public int threeStarTime {
        get;
        set;
    }

	public int bossID {
		get;
        set;
	}

	public string bossAction {
		get;
        set;
	}

	public DungeonMode mode {
		get;
        set;
	}

    public int maxMob{
        get;
        set;
    }

    /// <summary>
    /// Casts the stored difficulty number straight to MapDifficulty.
    /// </summary>
    public MapDifficulty GetDifficulty()
    {
        return (MapDifficulty)difficult;
    }

    /// <summary>
    /// Orders by difficulty, then map, then id. For example, (difficulty 1, map 2, id 5) comes
    /// before (difficulty 2, map 1, id 1).
    /// </summary>
    public int CompareTo(DungeonInfo other)
    {
        int result = difficult.CompareTo(other.difficult);
        if (result == 0)
        {
            result = mapID.CompareTo(other.mapID);
        }
        return result != 0 ? result : id.CompareTo(other.id);
    }
}

public class SceneInfo
{
    public int id {
        get;
        set;
    }	
	
	public int dungeonID	{
        get;
        set;
	}

	public int order {
        get;
        set;
	}
	
	public string terrainID	{
        get;
        set;
	}

	public int camID {
        get;
        set;
	}
}
