using System.Collections.Generic;

// Team mates: the heroes whose groups of mates buff them when one of a group stands in the same team, by hero id.
public class TeamBuffConfig
{
	public Dictionary<string, TeamMateData> teamMates = new Dictionary<string, TeamMateData>();

	public TeamMateData GetTeamMateData(int heroId)
	{
		TeamMateData data;
		teamMates.TryGetValue(heroId.ToString(), out data);
		return data;
	}
}
