using System.Collections.Generic;

// One of the player's teams: the collected heroes by slot (-1 is an empty slot) and the formation it fights in.
public partial class TeamData
{
	public const int EMPTY = -1;

	public Purpose teamId;
	public List<int> team = new List<int>();
	public int formationID;

	public int GetHeroCollectId(int slot)
	{
		return slot >= 0 && slot < team.Count ? team[slot] : EMPTY;
	}

	public int GetTeamCount()
	{
		int count = 0;
		for (int i = 0; i < team.Count; i++)
		{
			if (team[i] != EMPTY)
			{
				count++;
			}
		}
		return count;
	}

	public List<int> GetListSlotHaveHero()
	{
		List<int> slots = new List<int>();
		for (int i = 0; i < team.Count; i++)
		{
			if (team[i] != EMPTY)
			{
				slots.Add(i);
			}
		}
		return slots;
	}

	public void Reset()
	{
		team.Clear();
	}
}
