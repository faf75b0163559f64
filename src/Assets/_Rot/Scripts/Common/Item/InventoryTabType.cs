/// <summary>
/// Inventory tabs: HERO is 0 and SCROLL is 1.
/// </summary>
public enum InventoryTabType
{
    HERO,
    SCROLL
}
