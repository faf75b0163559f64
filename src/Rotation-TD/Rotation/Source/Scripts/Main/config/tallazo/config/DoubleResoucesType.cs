// Kinds of resource whose drop a hot-time day doubles (HotTimeDayConfig.type, upper-cased).
public enum DoubleResoucesType
{
    GOLD,
    HERO
}
