/// <summary>
/// Sell origins: the hero-and-scroll popup is 0 and the equipment popup is 1.
/// </summary>
public enum SellSource
{
    HERO_AND_SCROLL_POPUP,
    EQUIPMENT_POPUP
}
