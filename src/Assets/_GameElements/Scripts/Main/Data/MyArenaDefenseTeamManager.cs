/*
 * Applies the arena attack manager's team tracking to the arena defense team by overriding
 * GetTeam.
 */
using drataTo.Utils.Core;
using rot.net;

public class MyArenaDefenseTeamManager : MyArenaAttackTeamManager
{
	public MyArenaDefenseTeamManager ()
    {

    }

    protected override Purpose GetTeam()
    {
        return Purpose.ARENA_DEFENSE;
    }
}
