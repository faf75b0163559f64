using System.Collections.Generic;
using drataTo.Utils.Core;

// Reads the team-mate buffs of TeamBuffConfig for the team screens: a hero's mate groups and whether a group
// has one of its heroes in a team.
public class TeamBuffManager
{
	public TeamBuffManager()
	{
	}

	public List<int[]> GetListMate(int heroId)
	{
		TeamMateData data = Service.Get<ConfigManager>().GetTeamBuffConfig().GetTeamMateData(heroId);
		List<int[]> result = new List<int[]>();
		if (data != null && data.mates != null)
		{
			for (int i = 0; i < data.mates.Length; i++)
			{
				if (data.mates[i] != null && data.mates[i].Length > 0)
				{
					result.Add(data.mates[i]);
				}
			}
		}
		return result;
	}

	public bool HasOneInTeam(int[] mateGroup, List<int> teamHeroIds)
	{
		if (mateGroup == null || teamHeroIds == null)
		{
			return false;
		}
		for (int i = 0; i < mateGroup.Length; i++)
		{
			if (teamHeroIds.Contains(mateGroup[i]))
			{
				return true;
			}
		}
		return false;
	}
}
