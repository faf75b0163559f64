/// <summary>
/// Skill info kinds, numbered implicitly from ACTIVE as 0 to INVALID as 4.
/// </summary>
public enum SKillBaseInfoType
{
    ACTIVE,
    SUPPORT,
    PASSIVE,
    PRIMARY,
    INVALID
}
