/*
 * Answers second-arena rank and reward queries and builds display rows for the reward screens.
 * GetRankNearBy picks the rank tier that fits a player's leaderboard position and points from a
 * cached copy of ranks, while the reward lookups filter newRankRewards and endSeasonRewards by
 * rank. The Get...Data methods skip tiers whose name contains "amateur", attach each tier's
 * rewards as ItemInfo entries and sort tiers from highest to lowest arena points. The two-column
 * variants then pair tiers into rows that are also kept in the public list fields.
 */
using System;
using System.Collections.Generic;
using nFury.Utils.Core;
using rot.dataManager;
using rot.net.model;

namespace rot.config
{
	public class SecondArenaConfig
	{

		#region Regiral Part

		public Dictionary<string, SecondArenaConfigRanksItem> ranks = new Dictionary<string, SecondArenaConfigRanksItem>();
		public Dictionary<string, SecondArenaConfigNewRankRewardsItem> newRankRewards = new Dictionary<string, SecondArenaConfigNewRankRewardsItem>();
		public Dictionary<string, SecondArenaConfigEndSeasonRewardsItem> endSeasonRewards = new Dictionary<string, SecondArenaConfigEndSeasonRewardsItem>();

		public SecondArenaConfig()
		{}
		/// <summary>
		/// Snapshot of the ranks values, built once by ResetCache. Later edits to ranks are not
		/// seen, so ranks must be filled before the first GetRankNearBy call.
		/// </summary>
		private List<SecondArenaConfigRanksItem> cache;
		private void ResetCache()
		{
			if(cache == null)
			{
				cache = new List<SecondArenaConfigRanksItem>();

				foreach(KeyValuePair<string, SecondArenaConfigRanksItem> pair in ranks)
				{
					cache.Add(pair.Value);
				}
			}
		}

		public SecondArenaConfigRanksItem GetRankNearBy(int leaderBoardRank, int arenaPoint)
		{
			// cache[0] is the fallback when no tier qualifies, so ranks must hold at least one
			// entry.
			ResetCache();

			SecondArenaConfigRanksItem rankNearBy = new SecondArenaConfigRanksItem();
			rankNearBy = cache[0];
			// Starts large so the first qualifying tier always replaces the fallback.
			int distance = 9999999;

			//cari rank yg cocok
			foreach(SecondArenaConfigRanksItem rank in cache)
			{
				// A tier qualifies when the leaderboard position fits it and its threshold is not
				// above the player's points, and the tier with the smallest gap wins. Because the
				// test uses <=, a later tier in cache order wins a tie. For example, thresholds 0,
				// 100 and 200 with 150 points give gaps of 150 and 50, so the 100 tier is
				// returned.
				if(rank.IsInRank(leaderBoardRank)
				   && rank.arenaPoint <= arenaPoint
				   && (arenaPoint - rank.arenaPoint) <= distance)
				{
					rankNearBy = rank;
					distance = arenaPoint - rank.arenaPoint;
				}
			}

			return rankNearBy;
		}

		public List<SecondArenaConfigNewRankRewardsItem> GetNewRankReward(int rank)
		{
			List<SecondArenaConfigNewRankRewardsItem> rewards = new List<SecondArenaConfigNewRankRewardsItem>();

			foreach(KeyValuePair<string, SecondArenaConfigNewRankRewardsItem> pair in newRankRewards)
			{
				if(rank == pair.Value.rank)
				{
					rewards.Add(pair.Value);
				}
			}

			return rewards;
		}

		public List<SecondArenaConfigEndSeasonRewardsItem> GetEndSeasonReward(int rank)
		{
			List<SecondArenaConfigEndSeasonRewardsItem> rewards = new List<SecondArenaConfigEndSeasonRewardsItem>();

			// A rank of 0 returns an empty list without scanning endSeasonRewards.
			if(rank != 0)
			{
				foreach(KeyValuePair<string, SecondArenaConfigEndSeasonRewardsItem> pair in endSeasonRewards)
				{
					if(rank == pair.Value.rank)
					{
						rewards.Add(pair.Value);
					}
				}
			}

			return rewards;
		}

		#endregion

		#region New Rank Rewards

		public List<WrapContentData> GetNewRankRewardsData()
		{
			List<WrapContentData> items = new List<WrapContentData>();

			// The field gets a new list on every call, so a list returned earlier is not changed
			// by later calls.
			list2ColumnInitilReward = new List<WrapContentData>();
			foreach(KeyValuePair<string, SecondArenaConfigRanksItem> pair in ranks)
			{
				// The name check is case-insensitive, so a tier containing "amateur" in any casing
				// is left out.
				if(!pair.Value.name.ToLower().Contains("amateur"))
				{
					SecondArenaRewardInitialUserData data;
					data = new SecondArenaRewardInitialUserData();
					data.rank = pair.Value.rank;
					data.rankicon = pair.Value.arenaKey;
					data.rankcall = pair.Value.name;
					data.arenapoint = pair.Value.arenaPoint;
					
					foreach(KeyValuePair<string, SecondArenaConfigNewRankRewardsItem> aux in newRankRewards)
					{
						// Rewards are matched on rank alone, so every grade of the same rank gets
						// the same reward items.
						if(aux.Value.rank == pair.Value.rank)
						{
							ItemInfo item = new ItemInfo();
							// Only gem, gp and clover are mapped, and any other type leaves
							// item.type at its default value.
							switch(aux.Value.type.ToLower())
							{
								case "gem":
								item.type = ItemInfo.Type.Gem;
								break;
								case "gp":
								item.type = ItemInfo.Type.Gp;
								break;
								case "clover":
								item.type = ItemInfo.Type.Clover;
								break;
							}
							
							item.quantity = aux.Value.quantity;
							data.items.Add(item);
						}
					}
					items.Add(data);
					// Sorting after each add ends in the same order as one sort at the end:
					// highest arenapoint first.
					items.Sort(InitialRewardComparer);
				}
			}

			// Pairs the sorted tiers into two-column rows: entries 0 and 1 fill the first row, 2
			// and 3 the second, and so on. With 5 tiers the third row has only column 1 set.
			for(int i = 0; i < items.Count; i += 2)
			{
				SecondArenaRewardInitialUserData2Column data = new SecondArenaRewardInitialUserData2Column();
				data.MapValue(1, items[i] as SecondArenaRewardInitialUserData);
				if(i+1 < items.Count)
				{
					data.MapValue(2, items[i+1] as SecondArenaRewardInitialUserData);
				}
				
				list2ColumnInitilReward.Add(data);
			}

			return list2ColumnInitilReward;
		}

		public List<SecondArenaRewardInitialUserData> GetNewRankRewardsData2()
		{
			List<SecondArenaRewardInitialUserData> items = new List<SecondArenaRewardInitialUserData>();

			//initial mengambil grade of rank nya gold. <rank 3>
			foreach(KeyValuePair<string, SecondArenaConfigRanksItem> pair in ranks)
			{
				// Only grade-3 tiers are listed here, and their rewards are attached in a second
				// pass after the list is sorted.
				if(!pair.Value.name.ToLower().Contains("amateur") && pair.Value.gradeOfRank == 3)
				{
					SecondArenaRewardInitialUserData data = new SecondArenaRewardInitialUserData();
					data.rank = pair.Value.rank;
					data.rankicon = pair.Value.arenaKey;
					data.rankcall = pair.Value.name;
					data.arenapoint = pair.Value.arenaPoint;
					items.Add(data);
					items.Sort(InitialRewardComparer);
				}
			}

			//initial mengambil semua item reward yang sesuai rank nya
			foreach(SecondArenaRewardInitialUserData item in items)
			{
				foreach(KeyValuePair<string, SecondArenaConfigNewRankRewardsItem> aux in newRankRewards)
				{
					if(aux.Value.rank == item.rank)
					{
						ItemInfo info = new ItemInfo();
						switch(aux.Value.type.ToLower())
						{
							case "gem":
							info.type = ItemInfo.Type.Gem;
							break;
							case "gp":
							info.type = ItemInfo.Type.Gp;
							break;
							case "clover":
							info.type = ItemInfo.Type.Clover;
							break;
						}
						
						info.quantity = aux.Value.quantity;
						item.items.Add(info);
					}
				}
			}

			return items;
		}

		private int SeasonalRewardComparer(WrapContentData a, WrapContentData b)
		{
			SecondArenaRewardSeasonalUserData Amodel = a as SecondArenaRewardSeasonalUserData;
			SecondArenaRewardSeasonalUserData Bmodel = b as SecondArenaRewardSeasonalUserData;

			// Compares b to a, so the larger arenapoint sorts first. Both arguments must be
			// SecondArenaRewardSeasonalUserData, since the as casts yield null otherwise.
			return Bmodel.arenapoint.CompareTo(Amodel.arenapoint);
		}


		private int InitialRewardComparer(WrapContentData a, WrapContentData b)
		{
			SecondArenaRewardInitialUserData Amodel = a as SecondArenaRewardInitialUserData;
			SecondArenaRewardInitialUserData Bmodel = b as SecondArenaRewardInitialUserData;
			
			// Same descending arenapoint order for initial-reward rows, so 300, 100, 200 sorts to
			// 300, 200, 100.
			return Bmodel.arenapoint.CompareTo(Amodel.arenapoint);
		}

		#endregion 

		#region End Season Rewards
		/// <summary>
		/// These fields hold the last results of GetNewRankRewardsData and GetEndSeasonRewardsData,
		/// and each stays null until its method runs.
		/// </summary>
		public List<WrapContentData> list2ColumnInitilReward;
		public List<WrapContentData> list2ColumnSeasonalReward;
		public List<WrapContentData> GetEndSeasonRewardsData()
		{
			List<WrapContentData> items = new List<WrapContentData>();

			list2ColumnSeasonalReward = new List<WrapContentData>();
			foreach(KeyValuePair<string, SecondArenaConfigRanksItem> pair in ranks)
			{
				if(!pair.Value.name.ToLower().Contains("amateur"))
				{
					SecondArenaRewardSeasonalUserData data = new SecondArenaRewardSeasonalUserData();					
					data.rankicon = pair.Value.arenaKey;
					data.rankcall = pair.Value.name;					
					data.arenapoint = pair.Value.arenaPoint;
					
					foreach(KeyValuePair<string, SecondArenaConfigEndSeasonRewardsItem> aux in endSeasonRewards)
					{
						// End-season rewards match both rank and gradeOfRank, so each grade of a
						// rank can carry different rewards.
						if(aux.Value.rank == pair.Value.rank && aux.Value.gradeOfRank == pair.Value.gradeOfRank)
						{
							ItemInfo item = new ItemInfo();
							switch(aux.Value.type.ToLower())
							{
								case "gem":
								item.type = ItemInfo.Type.Gem;
								break;
								case "gp":
								item.type = ItemInfo.Type.Gp;
								break;
								case "clover":
								item.type = ItemInfo.Type.Clover;
								break;
							}
							
							item.quantity = aux.Value.quantity;
							data.items.Add(item);
						}
					}
					data.sortItems();
					items.Add(data);
					items.Sort(SeasonalRewardComparer);
				}
			}

			for(int i = 0; i < items.Count; i += 2)
			{
				SecondArenaRewardSeasonalUserData2Column data = new SecondArenaRewardSeasonalUserData2Column();
				data.MapValue(1, items[i] as SecondArenaRewardSeasonalUserData);
				if(i+1 < items.Count)
				{
					data.MapValue(2, items[i+1] as SecondArenaRewardSeasonalUserData);
				}
				
				list2ColumnSeasonalReward.Add(data);
			}

			return list2ColumnSeasonalReward;
		}

		/// <summary>
		/// Same tier and reward assembly as GetEndSeasonRewardsData, but it also copies
		/// leaderBoardRank and returns the sorted flat list without pairing it or storing it in a
		/// field.
		/// </summary>
		public List<SecondArenaRewardSeasonalUserData> GetEndSeasonRewardsItems()
		{
			List<SecondArenaRewardSeasonalUserData> items = new List<SecondArenaRewardSeasonalUserData>();

			foreach(KeyValuePair<string, SecondArenaConfigRanksItem> pair in ranks)
			{
				if(!pair.Value.name.ToLower().Contains("amateur"))
				{
					SecondArenaRewardSeasonalUserData data = new SecondArenaRewardSeasonalUserData();
					data.rankicon = pair.Value.arenaKey;
					data.rankcall = pair.Value.name;
					data.arenapoint = pair.Value.arenaPoint;
					data.leaderBoardRank = pair.Value.leaderBoardRank;
					
					foreach(KeyValuePair<string, SecondArenaConfigEndSeasonRewardsItem> aux in endSeasonRewards)
					{
						if(aux.Value.rank == pair.Value.rank && aux.Value.gradeOfRank == pair.Value.gradeOfRank)
						{
							ItemInfo item = new ItemInfo();
							switch(aux.Value.type.ToLower())
							{
								case "gem":
								item.type = ItemInfo.Type.Gem;
								break;
								case "gp":
								item.type = ItemInfo.Type.Gp;
								break;
								case "clover":
								item.type = ItemInfo.Type.Clover;
								break;
							}
							
							item.quantity = aux.Value.quantity;
							data.items.Add(item);
						}
					}
					data.sortItems();
					items.Add(data);
					items.Sort(SeasonalRewardComparer);
				}
			}

			return items;
		}

		#endregion
	}
}
