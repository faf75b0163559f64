using System.Collections.Generic;

// The player's teams by purpose; views observe it for team and formation changes.
public class UserTeam : Observable<UserTeam>
{
	public const int MAX_SLOT = 5;

	public Dictionary<Purpose, TeamData> data = new Dictionary<Purpose, TeamData>();

	private readonly Dictionary<Observer<UserTeam>, HashSet<int>> observers = new Dictionary<Observer<UserTeam>, HashSet<int>>();

	public TeamData GetTeamData(Purpose purpose)
	{
		TeamData team;
		if (!data.TryGetValue(purpose, out team))
		{
			team = new TeamData();
			team.teamId = purpose;
			data[purpose] = team;
		}
		return team;
	}

	public List<int> GetTeam(Purpose purpose)
	{
		return GetTeamData(purpose).team;
	}

	public int GetHeroCollectIdInSlot(Purpose purpose, int slot)
	{
		return GetTeamData(purpose).GetHeroCollectId(slot);
	}

	public int IndexOf(Purpose purpose, int collectId)
	{
		return GetTeamData(purpose).team.IndexOf(collectId);
	}

	public int GetSlotInTeam(Purpose purpose, int collectId)
	{
		return IndexOf(purpose, collectId);
	}

	public bool InTeam(Purpose purpose, int collectId)
	{
		return IndexOf(purpose, collectId) >= 0;
	}

	public bool InTeam(int collectId)
	{
		return GetListTeamHaveHero(collectId).Count > 0;
	}

	public List<TeamData> GetListTeamHaveHero(int collectId)
	{
		List<TeamData> teams = new List<TeamData>();
		foreach (KeyValuePair<Purpose, TeamData> pair in data)
		{
			if (pair.Value.team.Contains(collectId))
			{
				teams.Add(pair.Value);
			}
		}
		return teams;
	}

	public List<int> GetArenaArrayFormationSLot(Purpose purpose)
	{
		return GetTeamData(purpose).GetListSlotHaveHero();
	}

	public void AddHeroToTeam(Purpose purpose, int slot, int collectId)
	{
		List<int> team = GetTeam(purpose);
		while (team.Count <= slot)
		{
			team.Add(TeamData.EMPTY);
		}
		int old = team.IndexOf(collectId);
		if (old >= 0)
		{
			team[old] = TeamData.EMPTY;
		}
		team[slot] = collectId;
		NotifyTeam(purpose);
	}

	public void DismissHeroInTeam(Purpose purpose, int collectId)
	{
		List<int> team = GetTeam(purpose);
		int index = team.IndexOf(collectId);
		if (index >= 0)
		{
			team[index] = TeamData.EMPTY;
			NotifyTeam(purpose);
		}
	}

	public void DissmissAll(int collectId)
	{
		foreach (TeamData team in GetListTeamHaveHero(collectId))
		{
			team.team[team.team.IndexOf(collectId)] = TeamData.EMPTY;
		}
		NotifyObservers(UpdateType.TEAM_DATA.GetHashCode());
	}

	public void SwapHeroInTeam(Purpose purpose, int sourcePos, int destinationPos)
	{
		List<int> team = GetTeam(purpose);
		int max = System.Math.Max(sourcePos, destinationPos);
		while (team.Count <= max)
		{
			team.Add(TeamData.EMPTY);
		}
		int tmp = team[sourcePos];
		team[sourcePos] = team[destinationPos];
		team[destinationPos] = tmp;
		NotifyTeam(purpose);
	}

	public void UpdateTeam(Purpose purpose, int[] collectIds)
	{
		TeamData team = GetTeamData(purpose);
		team.team = new List<int>(collectIds);
		NotifyTeam(purpose);
	}

	public void ChangeTeamFormation(Purpose purpose, int formationId)
	{
		GetTeamData(purpose).formationID = formationId;
		NotifyObservers(UpdateType.CHANGE_TEAM_FORMATION.GetHashCode());
	}

	public void NotifyFormationEnhance()
	{
		NotifyObservers(UpdateType.ENHANCE_TEAM_FORMATION.GetHashCode());
	}

	private void NotifyTeam(Purpose purpose)
	{
		NotifyObservers(UpdateType.TEAM_DATA.GetHashCode());
		if (purpose == Purpose.SCENARIO_1 || purpose == Purpose.SCENARIO_2 || purpose == Purpose.SCENARIO_3)
		{
			NotifyObservers(UpdateType.CHANGE_SCENARIO_TEAM.GetHashCode());
		}
	}

	public void AddObserver(Observer<UserTeam> observer, int type)
	{
		HashSet<int> types;
		if (!observers.TryGetValue(observer, out types))
		{
			types = new HashSet<int>();
			observers.Add(observer, types);
		}
		types.Add(type);
	}

	public void RemoveObserver(Observer<UserTeam> observer)
	{
		observers.Remove(observer);
	}

	public void NotifyObservers(int type)
	{
		foreach (KeyValuePair<Observer<UserTeam>, HashSet<int>> observer in new List<KeyValuePair<Observer<UserTeam>, HashSet<int>>>(observers))
		{
			if (observer.Value.Contains(type))
			{
				observer.Key.UpdateObserver(this, type);
			}
		}
	}
}
