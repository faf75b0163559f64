/// <summary>
/// Error popup priorities with explicit values; CONNECTION_LOST sits far above the rest at 99999.
/// </summary>
public enum ErrorPopupPriority
{
    DEFAULT = 0,
    GUILD_KICK = 1,
    GUILD_DISBAND = 2,
    CONNECTION_LOST = 99999
}
