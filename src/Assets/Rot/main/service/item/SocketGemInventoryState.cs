/// <summary>
/// Values are implicit, with EQUIP at 0 and therefore the default state.
/// </summary>
public enum SocketGemInventoryState
{
    EQUIP, //--> LOGIC ++
    UPGRADE, //--> UI ++
    NONE //--> Scenario, Upgrade
}
