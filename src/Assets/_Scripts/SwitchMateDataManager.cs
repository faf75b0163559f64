using System.Collections.Generic;
using drataTo.Utils.Core;

// The mates offered for the next battle (friends' heroes, or the guild's hired heroes) and the one chosen;
// "NOT_USE_MATE" when the team goes without one.
public class SwitchMateDataManager
{
	public const string NOT_USE_MATE = "NOT_USE_MATE";

	private List<SwitchMate> mates = new List<SwitchMate>();
	private string currentSelectMate = NOT_USE_MATE;

	public SwitchMateDataManager()
	{
		Service.Set<SwitchMateDataManager>(this);
	}

	public void SetListMates(List<SwitchMate> list)
	{
		mates = list != null ? new List<SwitchMate>(list) : new List<SwitchMate>();
		if (GetSwitchMate(currentSelectMate) == null)
		{
			currentSelectMate = NOT_USE_MATE;
		}
	}

	// The mates for the list view: by hero grade (highest first) or by level, the usable ones first.
	public List<WrapContentData> GetListMates(bool sortGrade)
	{
		List<SwitchMate> sorted = new List<SwitchMate>(mates);
		HeroConfig heroConfig = Service.Get<ConfigManager>().GetHeroConfig();
		sorted.Sort(delegate(SwitchMate a, SwitchMate b)
		{
			bool ua = a.usable(), ub = b.usable();
			if (ua != ub)
			{
				return ua ? -1 : 1;
			}
			if (sortGrade)
			{
				int ga = Grade(heroConfig, a), gb = Grade(heroConfig, b);
				if (ga != gb)
				{
					return gb.CompareTo(ga);
				}
			}
			if (a.heroLevel != b.heroLevel)
			{
				return b.heroLevel.CompareTo(a.heroLevel);
			}
			return b.heroUpgradeLevel.CompareTo(a.heroUpgradeLevel);
		});
		return new List<WrapContentData>(sorted.ToArray());
	}

	private static int Grade(HeroConfig heroConfig, SwitchMate mate)
	{
		HeroAdvanceStats stats = heroConfig != null ? heroConfig.FindHeroAdvanceStats(mate.configHeroId) : null;
		return stats != null ? stats.grade : 0;
	}

	public SwitchMate GetSwitchMate(string mateId)
	{
		for (int i = 0; i < mates.Count; i++)
		{
			if (mates[i].mateId == mateId)
			{
				return mates[i];
			}
		}
		return null;
	}

	public string GetCurrentSelectMate()
	{
		return currentSelectMate;
	}

	public void SetCurrentSelectMate(string mateId)
	{
		currentSelectMate = string.IsNullOrEmpty(mateId) ? NOT_USE_MATE : mateId;
	}
}
