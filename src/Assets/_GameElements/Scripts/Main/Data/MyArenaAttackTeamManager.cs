/*
 * Keeps the arena attack team's members, formation slots, formation id and enhancement level in
 * step with the user's team and collection. The constructor subscribes to team-data changes and to
 * hero upgrade and equipment changes. Each notification refreshes the formation and then the team
 * data, mostly deferred through NotifyObserverQueue. GetTeam chooses which team is tracked, and
 * every lookup here goes through it, so a subclass override redirects them all.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.net;
using System;
using rot.main.datamanager;

public class MyArenaAttackTeamManager : TeamWithFormationBuffDataManager, Observer<UserCollectData> , Observer<UserTeam>
{
	readonly TeamType TEAM_TYPE = TeamType.ARENA;

	public MyArenaAttackTeamManager()
	{
		// The subscriptions are made once in the constructor, and nothing in this class removes
		// them.
		Service.Get<UserTeam>().AddObserver(this, UpdateType.TEAM_DATA.GetHashCode());
		Service.Get<UserCollectData>().AddObserver(this, UpdateType.UPGRADE_HERO.GetHashCode());
		Service.Get<UserCollectData>().AddObserver(this, UpdateType.EQUIP_EQUIPMENT.GetHashCode());
	}

    /// <summary>
    /// Rebuilds the members, formation slots, formation id and enhancement level, and calls
    /// InitAbilities only after all of them are assigned.
    /// </summary>
    public void ChangeTeam()
    {
	    var userTeam = Service.Get<UserTeam>();
	    List<HeroData> newTeamData = CreateTeamData(GetTeam());
	    List<int> newArray = userTeam.GetArenaArrayFormationSLot(GetTeam());
	    TeamData teamdata = userTeam.GetTeamData(GetTeam());
	    teamData = newTeamData;
	    arrayFormationSlot = newArray;
	    formationID = teamdata.formationID;
	    // The enhancement level falls back to 0 when the user has no formation data.
	    enhanceLv = Service.Get<UserData>().formationData != null ? FormationTools.GetFormation(Service.Get<UserData>().formationData.formations , formationID).enhanceLevel : 0;
	    InitAbilities();
    }

	public void UpdateFormation()
	{
		var userTeam = Service.Get<UserTeam>();
		TeamData tTeamData = userTeam.GetTeamData(GetTeam());
		formationID = tTeamData.formationID;

		enhanceLv = Service.Get<UserData>().formationData != null ? FormationTools.GetFormation(Service.Get<UserData>().formationData.formations , formationID).enhanceLevel : 0;
		arrayFormationSlot = userTeam.GetArenaArrayFormationSLot(GetTeam());
	}

	public void UpdateObserver(UserTeam subcriber, int type)
    {
        var teamType = GetTeam();
        if (teamType != Purpose.INVALID)
        {
            Action updateFormation = () =>
            {
                UpdateFormation();
            };
		
            Action updateTeamData = () =>
            {
                UpdateTeamData(GetTeam());
            };
			// A team-data change is queued under its notification type, with the formation update
			// ahead of the team data. Any other type runs both updates immediately in the same
			// order.
			if (type == UpdateType.TEAM_DATA.GetHashCode())
			{
				Service.Get<NotifyObserverQueue>().AddQueue(type, updateFormation);
				Service.Get<NotifyObserverQueue>().AddQueue(type, updateTeamData);
			}
			else
			{
				updateFormation();
				updateTeamData();
			}
        }
    }

    /// <summary>
    /// Hero upgrade and equipment changes always go through the queue, with the formation update
    /// ahead of the team data.
    /// </summary>
    public void UpdateObserver(UserCollectData subcriber, int type)
    {
		var teamType = GetTeam();
		if (teamType != Purpose.INVALID)
		{
			Service.Get<NotifyObserverQueue>().AddQueue(type, () =>
			{
                UpdateFormation();
            });

			Service.Get<NotifyObserverQueue>().AddQueue(type, () =>
			{
				UpdateTeamData(GetTeam());
			});
		}
    }

    protected virtual Purpose GetTeam()
    {
        return Purpose.ARENA_ATTACK;
    }
}
