/// <summary>
/// Explicit codes 0 to 4; Power, being 0, is the default.
/// </summary>
public enum SkillLevelUpType
{
    Power = 0,//cost soulstone
    CoolDown = 1,//cost soulstone
    Chance = 2,//cost soulstone
    Duration = 3,//cost soulstone
    Cookie = 4//cost cookie
}
