/// <summary>
/// Goals for reading user details, with explicit values: NONE 0, SHOW_INFO_ARENA 1, VISIT 2.
/// </summary>
public enum ReadUserDetailGoal
{
    NONE = 0,
    SHOW_INFO_ARENA = 1,
    VISIT = 2
}
