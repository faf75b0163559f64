/*
 * Rebuilds the team services from the current UserData. It first unregisters the team buff,
 * dungeon team, arena attack, arena defense and formation-buff managers if present. It then
 * registers a new TeamBuffManager, plus a dungeon team built from the user's dungeon team id and a
 * freshly changed arena attack team.
 */
using Artemis;
using rot.controller;
using rot.main.datamanager;
using rot.main.sort;
using strange.extensions.command.impl;
using System.Collections.Generic;
using drataTo.Utils;
using drataTo.Utils.Core;

public class InitTeamDataCmd : Command
{
    public override void Execute()
    {
        UnSet<TeamBuffManager>();
        UnSet<DungeonTeamDataManager>();
        UnSet<MyArenaAttackTeamManager>();
        UnSet<MyArenaDefenseTeamManager>();
        UnSet<TeamWithFormationBuffDataManager>();

        UserData userData = Service.Get<UserData>();
        GameLog.Log("start working in InitTeamDataCmd " + userData.dungeonTeamID + "  ");
        Service.Set(new TeamBuffManager());

        List<HeroData> heroDatas = AbstractTeamDataManager.CreateTeamData(userData.dungeonTeamID);
        DungeonTeamDataManager dungeonTeam = new DungeonTeamDataManager();
        MyArenaAttackTeamManager arenaAttackTeam = new MyArenaAttackTeamManager();

        dungeonTeam.ChangeTeam(heroDatas);
        arenaAttackTeam.ChangeTeam();

        Service.Set(dungeonTeam);
        Service.Set(arenaAttackTeam);
    }

    /// <summary>
    /// Checking IsSet first lets the command run even when a manager was never registered.
    /// </summary>
    private void UnSet<T>()
    {
        if (Service.IsSet<T>())
            Service.Unset<T>();
    }
}
