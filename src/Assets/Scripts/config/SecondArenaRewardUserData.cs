using System.Collections.Generic;
using rot.net.model;

namespace rot.config
{
	// One rank's reward row in the second arena's reward lists (rank icon, name, points and the rewards).
	public class SecondArenaRewardInitialUserData : WrapContentData
	{
		public int rank;
		public string rankicon;
		public string rankcall;
		public int arenapoint;
		public List<ItemInfo> items = new List<ItemInfo>();
	}

	public class SecondArenaRewardSeasonalUserData : WrapContentData
	{
		public string rankicon;
		public string rankcall;
		public int arenapoint;
		public int[] leaderBoardRank;
		public List<ItemInfo> items = new List<ItemInfo>();

		// Gp first, then gem, then the rest, as the reward rows show them.
		public void sortItems()
		{
			items.Sort(delegate(ItemInfo a, ItemInfo b) { return Order(a.type).CompareTo(Order(b.type)); });
		}

		private static int Order(ItemInfo.Type type)
		{
			switch (type)
			{
				case ItemInfo.Type.Gp: return 0;
				case ItemInfo.Type.Gem: return 1;
				default: return 2 + (int)type;
			}
		}
	}

	// Two reward rows side by side (column 1 and 2) in one line of the wrapped list.
	public class SecondArenaRewardInitialUserData2Column : WrapContentData
	{
		public SecondArenaRewardInitialUserData column1;
		public SecondArenaRewardInitialUserData column2;

		public void MapValue(int column, SecondArenaRewardInitialUserData data)
		{
			if (column == 1) column1 = data; else column2 = data;
		}
	}

	public class SecondArenaRewardSeasonalUserData2Column : WrapContentData
	{
		public SecondArenaRewardSeasonalUserData column1;
		public SecondArenaRewardSeasonalUserData column2;

		public void MapValue(int column, SecondArenaRewardSeasonalUserData data)
		{
			if (column == 1) column1 = data; else column2 = data;
		}
	}
}
