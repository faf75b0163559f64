/*
 * Trigger kinds a cell can hold; NONE, valued zero, is the default.
 */
using rot.utils;

namespace rot.utils
{
    public enum CellTriggerType
    {
        NONE,
        ENEMYSPAWN,
        DESTINATION,
        MYSTIC_CHEST,
    }
}
