/*
 * Leaderboard scopes with explicit values: ARENA_FRIEND 0 and ARENA_ALL 1.
 */
namespace rot.sea.pvp.arena
{
    public enum LeaderBoardType
    {
        ARENA_FRIEND = 0,
        ARENA_ALL = 1
    }
}
