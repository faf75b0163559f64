using System.Collections.Generic;

// What summoning a hero from scrolls costs for a given star (grade): scrolls and gold.
public class ScrollSummoningRequire
{
	public int grade { get; set; }
	public int requiredScrolls { get; set; }
	public int requiredGold { get; set; }
}

public class ScrollSummoningConfig
{
	public Dictionary<string, ScrollSummoningRequire> requires = new Dictionary<string, ScrollSummoningRequire>();

	public ScrollSummoningRequire GetScrollSummoningRequire(int grade)
	{
		foreach (ScrollSummoningRequire require in requires.Values)
		{
			if (require.grade == grade) return require;
		}
		return null;
	}
}
