/// <summary>
/// Equipment info buttons; CLOSE is pinned to 0, so the members after it run in order up to ADD_GEM
/// as 5.
/// </summary>
public enum EquipmentInfoButtonType
{
    CLOSE=0,
    EQUIP,
    UNEQUIP,
    SELL,
    ENHANCE,
    ADD_GEM
}
