/// <summary>
/// Inventory states: EQUIP is 0 and ENHANCE is 1.
/// </summary>
public enum EquipmentInventoryState
{
    EQUIP,
    ENHANCE
}
