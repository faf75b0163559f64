using System.Collections.Generic;
using drataTo.Utils.Core;

// TeamData's heroes as HeroData (own file: it needs the hero data chain, which builds apart from the team slots).
public partial class TeamData
{
	// The heroes of the filled slots, in slot order (the order of GetListSlotHaveHero).
	public List<HeroData> GetHeroData()
	{
		List<HeroData> heroes = new List<HeroData>();
		UserCollectData collect = Service.Get<UserCollectData>();
		for (int i = 0; i < team.Count; i++)
		{
			HeroCollectData hero = team[i] != EMPTY ? collect.GetHeroCollectData(team[i]) : null;
			if (hero != null)
			{
				heroes.Add(hero.GetHeroData());
			}
		}
		return heroes;
	}
}
