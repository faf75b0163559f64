/*
 * Works out which dungeons open after a scenario is cleared and returns a two-slot array of
 * scenario ids, where -1 means nothing to unlock. FindNextDungeonUnlock looks the scenario up in
 * the given config and applies either the normal-mode rule or the elite-mode rule. Slot 0 holds
 * the next dungeon in the same mode, and stays -1 after an elite boss. Slot 1 holds the first
 * elite dungeon of a map. The slot-1 unlock relies on AllDungeonThreeStar and AllDungeonUnLock,
 * which read the player's progress from the WorldMapData service, so that service must be
 * registered before these calls.
 */
using nFury.Utils.Core;

public class WorldMapDataTools
{
    public WorldMapDataTools()
    {

    }

    //處理 1.若三星就可開啟下個關卡 BUL WORLD_MAP_03
    // 2.開啟高難度地圖 BUL DUNGEON_03
    public static int[] FindNextDungeonUnlock(int scenarioID, DungeonConfig dungeonConfig)
    {
        int[] nextDungeonUnLocks;
        DungeonInfo dungeonInfo = dungeonConfig.GetDungeon(scenarioID);
        // Any mode other than NORMAL falls through to the elite rule.
        if (dungeonInfo.mode == DungeonMode.NORMAL)
        {
            nextDungeonUnLocks = NextDungeonUnLockWithNormalMode(scenarioID, dungeonConfig);
        }
        else
        {
            nextDungeonUnLocks = NextDungeonUnlockWithEliteMode(scenarioID, dungeonConfig);
        }
        return nextDungeonUnLocks;

    }

    private static int[] NextDungeonUnLockWithNormalMode(int scenarioID, DungeonConfig dungeonConfig)
    {
        int size = 2;
        int[] nextDungeonUnLocks = new int[size];
        for (int i = 0; i < size; i++)
        {
            nextDungeonUnLocks[i] = -1;
        }
        //判斷是否為最後一關
        DungeonInfo dungeonInfo = dungeonConfig.GetDungeon(scenarioID);
        bool bossScene = dungeonInfo.id == dungeonConfig.GetEndDungeonOfMap(dungeonInfo.mode, dungeonInfo.mapID, DifficultInfo.NORMAL);
        // Slot 0 is filled with the next normal dungeon even on the map's last stage, because the
        // boss check above is not used in this path.
        nextDungeonUnLocks[0] = dungeonConfig.GetNextDungeon(scenarioID, dungeonInfo.mode);
        // The elite list is always fetched at NORMAL difficulty and capped at 4 entries, whatever
        // the difficulty of the cleared dungeon.
        DungeonInfo[] eliteDungeonInfo = dungeonConfig.GetDungeons(DungeonMode.ELITE, dungeonInfo.mapID, DifficultInfo.NORMAL, 4);
        //NORMAL 十二關是否全三星
        bool allDungeonThreeStars = AllDungeonThreeStar(DungeonMode.NORMAL, dungeonInfo.mapID, dungeonInfo.difficult, 12, dungeonConfig);
        //判斷HARD 前一關是否完全開啟
        bool lastEliteIsComplete = AllDungeonUnLock(DungeonMode.ELITE, dungeonInfo.mapID - 1, dungeonInfo.difficult, 4, dungeonConfig);
        // Slot 1 opens this map's first elite dungeon only when every normal stage here has three
        // stars and all 4 elite stages of the previous map are unlocked. On map 1 the previous-map
        // check receives mapID 0 and passes.
        if (allDungeonThreeStars && lastEliteIsComplete)
        {
            if (dungeonConfig.IsScenarioIdExist(eliteDungeonInfo[0].id))
            {
                nextDungeonUnLocks[1] = eliteDungeonInfo[0].id;
            }
        }
        return nextDungeonUnLocks;
    }

    private static int[] NextDungeonUnlockWithEliteMode(int scenarioID, DungeonConfig dungeonConfig)
    {
        int size = 2;
        int[] nextDungeonUnLocks = new int[size];
        for (int i = 0; i < size; i++)
        {
            nextDungeonUnLocks[i] = -1;
        }
        //判斷是否為最後一關
        DungeonInfo dungeonInfo = dungeonConfig.GetDungeon(scenarioID);
        bool bossScene = dungeonInfo.id == dungeonConfig.GetEndDungeonOfMap(dungeonInfo.mode, dungeonInfo.mapID, dungeonInfo.difficult);
        if (!bossScene)
        {
            nextDungeonUnLocks[0] = dungeonConfig.GetNextDungeon(scenarioID, dungeonInfo.mode);
        }
        else
        {
            // Example: clearing the elite boss of map 3 with end map 5 checks map 4. On map 5 the
            // id is clamped to 5, so the same map is checked again.
            int nexMapId = dungeonInfo.mapID + 1;
            int endMapId = dungeonConfig.GetEndMapID();
            if (nexMapId > endMapId)
            {
                nexMapId = endMapId;
            }
            //檢查normal的地圖十二關是否為全三星
            bool allDungeonThreeStars = AllDungeonThreeStar(DungeonMode.NORMAL, nexMapId, dungeonInfo.difficult, 12, dungeonConfig);
            // Unlike the normal rule, this path does not check the previous map's elite stages.
            if (allDungeonThreeStars)
            {
                DungeonInfo[] eliteDungeonInfo = dungeonConfig.GetDungeons(DungeonMode.ELITE, nexMapId, DifficultInfo.NORMAL, 4);
                if (dungeonConfig.IsScenarioIdExist(eliteDungeonInfo[0].id))
                {
                    nextDungeonUnLocks[1] = eliteDungeonInfo[0].id;
                }
            }
        }
        return nextDungeonUnLocks;
    }

    public static bool AllDungeonThreeStar(DungeonMode mode, int mapID, int difficult, int maxDungeon, DungeonConfig dungeonConfig)
    {
        bool result = true;
        // A non-positive map id counts as fully starred, so callers can pass mapID - 1 for the
        // first map.
        if (mapID <= 0)
        {
            return result;
        }
        WorldMapData worldMapData = Service.Get<WorldMapData>();
        // Stars are rated against the dungeon config from ConfigManager, while the list of
        // dungeons comes from the config passed in.
        DungeonConfig ffdungeonCfg = Service.Get<ConfigManager>().GetDungeonConfig();
        DungeonInfo[] list = dungeonConfig.GetDungeons(mode, mapID, difficult, maxDungeon);
        for (int i = 0; i < list.Length; i++)
        {
            DungeonInfo info = list[i];
            // An empty list leaves result true. A missing entry, or a stage with no progress
            // record, fails the check at once.
            if (info == null || worldMapData.GetScenarioProgress(info.id) == null)
            {
                result = false;
                break;
            }
            int star = worldMapData.Rating(info.id, ffdungeonCfg);
            if (star != 3)
            {
                result = false;
                break;
            }
        }
        return result;
    }

    
    private static bool AllDungeonUnLock(DungeonMode mode, int mapID, int difficult, int maxScene, DungeonConfig dungeonConfig)
    {
        bool result = true;
        if (mapID <= 0)
        {
            return result;
        }
        WorldMapData worldMapData = Service.Get<WorldMapData>();
        DungeonInfo[] list = dungeonConfig.GetDungeons(mode, mapID, difficult, maxScene);
        for (int i = 0; i < list.Length; i++)
        {
            DungeonInfo info = list[i];
            // A stage counts as locked when it has no progress record or its progress is -2, and
            // the first such stage ends the loop.
            if (info == null || worldMapData.GetScenarioProgress(info.id) == null || worldMapData.GetScenarioProgress(info.id).progress == -2)
            {
                result = false;
                break;
            }
        }
        return result;
    }

}
