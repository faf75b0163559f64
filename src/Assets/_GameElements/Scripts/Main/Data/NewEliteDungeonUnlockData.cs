/*
 * Remembers one newly unlocked elite dungeon id and registers itself as a shared service. Only an
 * elite dungeon whose name has 1 as its second space-separated word is stored. Reset sets the id
 * to -1, and before any store or reset it reads 0.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using System;

public class NewEliteDungeonUnlockData
{
    private int _dungeonId;

    public NewEliteDungeonUnlockData()
    {
        Service.Set<NewEliteDungeonUnlockData>(this);
    }

    public void AddNewEliteDungeonUnlock(int dungeonId)
    {
        // A rejected id leaves the stored id unchanged.
        if (Validate(dungeonId))
        {
            _dungeonId = dungeonId;
        }
    }

    private bool Validate(int dungeonId)
    {
        DungeonConfig config = Service.Get<ConfigManager>().GetDungeonConfig();
        DungeonInfo info = config.GetDungeon(dungeonId);
        
        if (info.mode == DungeonMode.ELITE)
        {
            // The second space-separated word of the name is parsed as the episode number. A name
            // with fewer than two words, or a non-numeric second word, throws here.
            int episode = int.Parse(info.name.Split(' ')[1]);
            return episode == 1;
        }
        return false;
    }

  
    public int GetNewEliteDungeon()
    {
        return _dungeonId;
    }

    public void Reset()
    {
        _dungeonId = -1;
    }
}
