/*
 * Map cell categories; NONE, valued zero, is the default for unset fields.
 */
using rot.utils;

namespace rot.utils
{
    public enum MapCellType
    {
        NONE,
        OBSTACLE,
        TRIGGER,
        ENEMYSPAWN,
    }
}
