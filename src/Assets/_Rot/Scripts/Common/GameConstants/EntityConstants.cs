/*
 * Entity sides, ALLIANCE and ENEMY, and entity tags, with NULL as a named tag value.
 */
using UnityEngine;

public enum EntityGroupType
{
    ALLIANCE,
    ENEMY
}
public enum EntityTagType
{
    LEADER,
    BOSS,
    PORTAL,
    NULL
}
