using System.Collections.Generic;
using drataTo.Utils.Core;

// One combine scroll: the heroes it can combine into, and the places (GoToTakenPlaceManager ids) where it drops.
public class CombineScrollInfo
{
	public int id { get; set; }
	public string name { get; set; }
	public int[] heroIds { get; set; }
	public int[] takenPlaces { get; set; }

	// The heroes of the given star (grade) this scroll can give.
	public List<int> GetResultId(int star)
	{
		List<int> result = new List<int>();
		if (heroIds == null) return result;
		HeroConfig heroConfig = Service.Get<ConfigManager>().GetHeroConfig();
		for (int i = 0; i < heroIds.Length; i++)
		{
			HeroAdvanceStats stats = heroConfig.FindHeroAdvanceStats(heroIds[i]);
			if (stats != null && stats.grade == star) result.Add(heroIds[i]);
		}
		return result;
	}

	public List<int> GetTakenPlaceID()
	{
		return takenPlaces == null ? new List<int>() : new List<int>(takenPlaces);
	}
}

// The combine scrolls' static data, keyed by scroll id.
public class CombineScrollConfig
{
	public Dictionary<string, CombineScrollInfo> scrolls = new Dictionary<string, CombineScrollInfo>();

	public CombineScrollInfo GetCombineScrollInfo(int id)
	{
		CombineScrollInfo result;
		scrolls.TryGetValue(id.ToString(), out result);
		return result;
	}
}
