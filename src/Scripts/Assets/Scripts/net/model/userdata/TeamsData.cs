using System.Collections.Generic;

namespace rot.net
{
	// The player's teams as the server sends them.
	public class TeamsData
	{
		public UserTeamData[] teams = new UserTeamData[0];
	}

	public class UserTeamData
	{
		public Purpose purpose;
		public int[] collectedHeroIds = new int[0];
		public int formationId;

		public TeamData ToTeamData()
		{
			TeamData data = new TeamData();
			data.teamId = purpose;
			data.team = new List<int>(collectedHeroIds ?? new int[0]);
			data.formationID = formationId;
			return data;
		}
	}
}
