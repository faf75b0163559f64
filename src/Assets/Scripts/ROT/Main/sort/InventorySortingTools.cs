using System.Collections.Generic;
using UnityEngine;

namespace rot.main.sort
{
	// The sorting tabs of every inventory (ScriptableObjectData.inventorySortingTools). The asset's list is serialized
	// in the game; its plain form here is the default list below: each panel (SortingSource) shows the tabs made for it.
	public class InventorySortingTools : ScriptableObject
	{
		public List<GroupComparer> groupComparers = DefaultGroups();

		public GroupComparer GetGroupComparerById(string id)
		{
			for (int i = 0; i < groupComparers.Count; i++)
			{
				if (groupComparers[i].id == id)
				{
					return groupComparers[i];
				}
			}
			return null;
		}

		public GroupComparer[] GetGroupComparers(SortingSource source)
		{
			List<GroupComparer> result = new List<GroupComparer>();
			for (int i = 0; i < groupComparers.Count; i++)
			{
				if (groupComparers[i].IsFor(source))
				{
					result.Add(groupComparers[i]);
				}
			}
			return result.ToArray();
		}

		private static List<GroupComparer> DefaultGroups()
		{
			SortingSource[] heroes = {
				SortingSource.NORMAL_INVENTORY_HERO, SortingSource.HERO_ENHANCE_POPUP, SortingSource.ARENA_FORMATION_POPUP,
				SortingSource.MINING_FORMATION_POPUP, SortingSource.HERO_TRASCEND_POPUP
			};
			SortingSource[] scrolls = { SortingSource.NORMAL_INVENTORY_SCROLL };
			SortingSource[] equipments = { SortingSource.EQUIPMENT_INVENTORY };
			return new List<GroupComparer>
			{
				new GroupComparer("HERO_GRADE", "SORT_GRADE", SortOrder.DESCENDING, heroes, SortTag.HERO_TEAM, SortTag.HERO_GRADE, SortTag.HERO_LEVEL, SortTag.HERO_ENHANCE),
				new GroupComparer("HERO_LEVEL", "SORT_LEVEL", SortOrder.DESCENDING, heroes, SortTag.HERO_TEAM, SortTag.HERO_LEVEL, SortTag.HERO_GRADE, SortTag.HERO_ENHANCE),
				new GroupComparer("HERO_ENHANCE", "SORT_ENHANCE", SortOrder.DESCENDING, heroes, SortTag.HERO_TEAM, SortTag.HERO_ENHANCE, SortTag.HERO_GRADE, SortTag.HERO_LEVEL),
				new GroupComparer("SCROLL_GRADE", "SORT_GRADE", SortOrder.DESCENDING, scrolls, SortTag.SCROLL_GRADE, SortTag.SCROLL_AMOUNT),
				new GroupComparer("SCROLL_AMOUNT", "SORT_AMOUNT", SortOrder.DESCENDING, scrolls, SortTag.SCROLL_AMOUNT, SortTag.SCROLL_GRADE),
				new GroupComparer("EQUIPMENT_GRADE", "SORT_GRADE", SortOrder.DESCENDING, equipments, SortTag.EQUIPMENT_GRADE, SortTag.EQUIPMENT_QUALITY, SortTag.EQUIPMENT_ENHANCE),
				new GroupComparer("EQUIPMENT_ENHANCE", "SORT_ENHANCE", SortOrder.DESCENDING, equipments, SortTag.EQUIPMENT_ENHANCE, SortTag.EQUIPMENT_GRADE),
				new GroupComparer("EQUIPMENT_QUALITY", "SORT_QUALITY", SortOrder.DESCENDING, equipments, SortTag.EQUIPMENT_QUALITY, SortTag.EQUIPMENT_GRADE),
				new GroupComparer("SOCKET_GEM_GRADE", "SORT_GRADE", SortOrder.DESCENDING, new SortingSource[0], SortTag.SOCKET_GEM_GRADE)
			};
		}
	}
}
