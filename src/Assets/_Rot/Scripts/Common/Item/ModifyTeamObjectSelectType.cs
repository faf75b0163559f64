/// <summary>
/// Team-modify selection sources: SLOT is 0 and INVENTORY is 1.
/// </summary>
public enum ModifyTeamObjectSelectType
{
    SLOT,
    INVENTORY
}
