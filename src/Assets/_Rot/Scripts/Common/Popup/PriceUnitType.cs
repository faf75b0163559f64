/// <summary>
/// Price units with explicit values: GOLD 0, GEM 1, REAL_MONEY 2.
/// </summary>
public enum PriceUnitType
{
    GOLD = 0,
    GEM = 1,
    REAL_MONEY = 2
}
