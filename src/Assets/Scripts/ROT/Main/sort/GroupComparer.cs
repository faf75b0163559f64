using System;
using drataTo.Utils.Core;

namespace rot.main.sort
{
	// One sorting tab of an inventory's sorting panel: its id (InventorySortingTools.GetGroupComparerById), the
	// localization key of its label, the panels (SortingSource) that show it, and the tags it orders by, the first tag
	// deciding first. HERO_TEAM puts the heroes of the panel's team first; an element tag puts that element first.
	[Serializable]
	public class GroupComparer : CollectDataComparer
	{
		public string id;
		public string localizeKey;
		public SortingSource[] sources;
		public SortTag[] tags;
		public SortOrder order;

		[NonSerialized]
		public Purpose team = Purpose.UNDEFINED;

		public GroupComparer(string id, string localizeKey, SortOrder order, SortingSource[] sources, params SortTag[] tags)
		{
			this.id = id;
			this.localizeKey = localizeKey;
			this.order = order;
			this.sources = sources;
			this.tags = tags;
		}

		public bool IsFor(SortingSource source)
		{
			return sources != null && Array.IndexOf(sources, source) >= 0;
		}

		protected override int onCompare(ICollectData x, ICollectData y)
		{
			for (int i = 0; tags != null && i < tags.Length; i++)
			{
				int c = CompareTag(tags[i], x, y);
				if (c != 0)
				{
					return c;
				}
			}
			int last = order == SortOrder.ASCENDING ? x.ID.CompareTo(y.ID) : y.ID.CompareTo(x.ID);
			return last != 0 ? last : x.collectID.CompareTo(y.collectID);
		}

		private int CompareTag(SortTag tag, ICollectData x, ICollectData y)
		{
			switch (tag)
			{
			case SortTag.HERO_TEAM:
				// In the team first (slot order), whatever the order of the tab.
				UserTeam userTeam = Service.Get<UserTeam>();
				if (userTeam == null || team == Purpose.UNDEFINED)
				{
					return 0;
				}
				int a = userTeam.IndexOf(team, x.collectID);
				int b = userTeam.IndexOf(team, y.collectID);
				if (a < 0 && b < 0)
				{
					return 0;
				}
				if (a < 0 || b < 0)
				{
					return a < 0 ? 1 : -1;
				}
				return a.CompareTo(b);
			}
			int vx = Value(tag, x);
			int vy = Value(tag, y);
			return order == SortOrder.ASCENDING ? vx.CompareTo(vy) : vy.CompareTo(vx);
		}

		private static int Value(SortTag tag, ICollectData data)
		{
			HeroCollectData hero = data as HeroCollectData;
			EquipmentCollectData equipment = data as EquipmentCollectData;
			CombineScrollCollectData scroll = data as CombineScrollCollectData;
			switch (tag)
			{
			case SortTag.HERO_GRADE:
				return hero != null ? hero.GetHeroData().HeroAdvanceStats.grade : 0;
			case SortTag.HERO_LEVEL:
				return hero != null ? hero.lv : 0;
			case SortTag.HERO_ENHANCE:
				return hero != null ? hero.enchantLv : 0;
			case SortTag.EQUIPMENT_GRADE:
				return equipment != null ? equipment.GetEquipmentData().GetGrade() : 0;
			case SortTag.EQUIPMENT_ENHANCE:
				return equipment != null ? equipment.enhanceLv : 0;
			case SortTag.EQUIPMENT_QUALITY:
				return equipment != null ? (int)equipment.GetEquipmentData().GetQuality() : 0;
			case SortTag.SCROLL_AMOUNT:
				return scroll != null ? scroll.quantity : 0;
			case SortTag.SCROLL_GRADE:
				return scroll != null ? InventoryTools.CombineScrollMinGrade(scroll) : 0;
			case SortTag.SOCKET_GEM_GRADE:
				// Gem ids rise with the grade in the gem config.
				return data.collectType == CollectType.SOCKET_GEM ? data.ID : 0;
			}
			return 0;
		}
	}
}
