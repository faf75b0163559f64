using System.Collections.Generic;
using drataTo.Utils.Core;

// The inventory's rules: hero slots, and summoning a hero from combine scrolls. A scroll's id is a hero group;
// it summons the lowest-grade visible hero of that group once the player holds the scrolls that grade needs.
public static class InventoryTools
{
	public static bool IsMaxHeroSlot(int maxHeroSlot)
	{
		return Service.Get<UserCollectData>().hero.Count >= maxHeroSlot;
	}

	public static int ScrollSummonMinHero(int groupId)
	{
		List<int> heroes = Service.Get<ConfigManager>().GetHeroConfig().GetListSubIDWithGroup(groupId);
		return heroes.Count > 0 ? heroes[0] : -1;
	}

	public static int CombineScrollMinGrade(ICollectData scroll)
	{
		HeroAdvanceStats stats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(ScrollSummonMinHero(scroll.ID));
		return stats != null ? stats.grade : 0;
	}

	public static bool ScrollAvailableSummon(ICollectData scroll)
	{
		CombineScrollCollectData data = scroll as CombineScrollCollectData;
		if (data == null || ScrollSummonMinHero(data.ID) == -1)
		{
			return false;
		}
		ScrollSummoningRequire require = Service.Get<ConfigManager>().GetScrollSummoningConfig().GetScrollSummoningRequire(CombineScrollMinGrade(data));
		return require != null && data.quantity >= require.requiredScrolls;
	}
}
