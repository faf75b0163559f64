using System.Collections.Generic;

// The team taken into scenario battles and the other dungeon modes (the player's own, a copy cut to a mode's
// team size, or a visited player's). isVisitTeam: the team of another player, shown and not fought with.
public class DungeonTeamDataManager : AbstractTeamDataManager
{
	public readonly bool isVisitTeam;

	public DungeonTeamDataManager() : this(false)
	{
	}

	public DungeonTeamDataManager(bool isVisitTeam)
	{
		this.isVisitTeam = isVisitTeam;
	}

	public void ChangeTeam(List<HeroData> heroes)
	{
		teamData = heroes != null ? new List<HeroData>(heroes) : new List<HeroData>();
	}
}
