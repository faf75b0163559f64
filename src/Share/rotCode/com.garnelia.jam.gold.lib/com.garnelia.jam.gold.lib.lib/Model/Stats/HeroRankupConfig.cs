/*
 * Reads hero rank-up tables: scroll ids by group, the requirement for leaving a grade, and scroll
 * sell prices by hero grade.
 */
using System.Collections.Generic;

public class HeroRankupConfig
{
	public Dictionary<string, RankupScrollMappingGroup> scrolls = new Dictionary<string, RankupScrollMappingGroup>();
	public Dictionary<string, RankupRequirement> requirements = new Dictionary<string, RankupRequirement>();
	public Dictionary<string, ScrollSellInfo> sellPrices = new Dictionary<string, ScrollSellInfo>();

	public HeroRankupConfig ()
	{
	}

	public int GetScrollIdByGroup(int group)
	{
		// Indexes directly, so an unknown group throws KeyNotFoundException instead of returning a
		// default.
		return this.scrolls[group.ToString()].id;
	}

	public RankupRequirement GetRequirement(int fromGrade)
	{
		// Reads keys "0" up to Count-1 in order, so requirement rows must sit under consecutive
		// numeric keys from 0. The first row whose fromGrade matches wins; otherwise the result is
		// null.
		for (int i = 0; i < requirements.Count; i++)
		{
			if (requirements[i.ToString()].fromGrade == fromGrade)
			{
				return requirements[i.ToString()];
			}
		}
		return null;
	}

	public ScrollSellInfo GetScrollSellInfoBySummonGrade(int grade)
	{
		// Scans in enumeration order and returns the first price whose heroGrade matches, or null.
		foreach(KeyValuePair<string, ScrollSellInfo> pair in this.sellPrices)
		{
			if (pair.Value.heroGrade == grade)
			{
				return pair.Value;
			}
		}
		return null;
	}
}

public class RankupScrollMappingGroup
{
	public int id { get; set; }
	public int groupId { get; set; }

	public RankupScrollMappingGroup(){

	}
}

public class RankupRequirement
{
	public int id { get; set; }
	public int fromGrade { get; set; }
	public int toGrade { get; set; }
	public int scrollCount { get; set; }
	public int gold { get; set; }

	public RankupRequirement(){

	}
}

public class ScrollSellInfo
{
	public int id { get; set; }
	public int heroGrade { get; set; }
	public int sellPrice { get; set; }

	public ScrollSellInfo(){

	}
}
