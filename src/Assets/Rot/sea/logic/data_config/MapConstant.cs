/// <summary>
/// MapDifficulty counts from NORMAL as 1 to HELL as 3, while MapType counts from DUNGEON as 0.
/// </summary>
public enum MapDifficulty
{
    NORMAL = 1,
    HARD = 2,
    HELL = 3
}

public enum MapType
{
    DUNGEON = 0,
    TOWER = 1,
    DAILY = 2,
    DEFENSE = 3,
    GUILD = 4,
}
