/*
 * Holds VIP level thresholds, VIP point gains per mode and difficulty, and daily and promotion
 * rewards per level. Prepare must run after the dictionaries are filled, because it records the
 * lowest and highest level and turns each mode and difficulty string into its enum.
 * GetLevelByVipPoint, GetMinVipLevel, GetMaxVipLevel and GetVipPointByMode rely on that. The array
 * getters filter by level or type and sort by id or level.
 */
using System;
using System.Collections.Generic;
using nFury.Utils.Core;

namespace rot.config
{
	public class SecondVipConfig
	{
		private int minVipLevel;
		private int maxVipLevel;
		
		public Dictionary<string, VipLevelInfo> vipLevels = new Dictionary<string, VipLevelInfo>();
		public Dictionary<string, VipPointByModeInfo> vipPointByModes = new Dictionary<string, VipPointByModeInfo>();
		public Dictionary<string, VipDailyReward> dailyCheckInRewards = new Dictionary<string, VipDailyReward>();
		public Dictionary<string, VipPromotionReward> promotionRewards = new Dictionary<string, VipPromotionReward>();

		public SecondVipConfig()
		{
		}
		
		public void Prepare()
		{
			// set up
			minVipLevel = 70000;
			// The minimum starts at a high sentinel and the maximum at 0, so with an empty
			// vipLevels both keep those starting values.
			maxVipLevel = 0;
			// find lowest and highest vip level
			foreach (VipLevelInfo vipLvInfo in vipLevels.Values) {
				if (minVipLevel > vipLvInfo.level) {
					minVipLevel = vipLvInfo.level;
				}
				if (maxVipLevel < vipLvInfo.level) {
					maxVipLevel = vipLvInfo.level;
				}
			}

			// set up Enum type
			foreach(VipPointByModeInfo vipPointByMode in vipPointByModes.Values)
			{
				// Enum.Parse is case-sensitive here and throws on a string that names no member of
				// the enum.
				vipPointByMode.type = (VipPointByModeType)Enum.Parse(typeof(VipPointByModeType), vipPointByMode.mode);
				vipPointByMode.diffType = (VipPointByModeDifficulty)Enum.Parse(typeof(VipPointByModeDifficulty), vipPointByMode.difficulty);
			}
		}
		
		#region public method
		public int GetRequiredVipPoint(int vipLv)
		{
			VipLevelInfo result = null;
			// An unknown level returns 0 rather than throwing.
			if (vipLevels.TryGetValue(vipLv.ToString(), out result)) {
				return result.requiredPoint;
			}

			return 0;
		}
		
		public int GetLevelByVipPoint(int vp)
		{
			int level = 0;
			// Walks down from the highest level and returns the first one whose requiredPoint is
			// within vp. For levels 1, 2 and 3 needing 0, 100 and 500, vp 250 fails at level 3 and
			// stops at level 2. Every level from 1 to maxVipLevel must exist as a key or the
			// indexer throws. Before Prepare the loop never runs and 0 is returned, and level 0 is
			// never checked.
			for (int i=maxVipLevel; i>0; i--) {
				VipLevelInfo vlInfo = vipLevels[i.ToString()] as VipLevelInfo;
				if (vlInfo.requiredPoint <= vp) {
					level = vlInfo.level;
					break;
				}
			}

			return level;
		}
		
		public int GetMinVipLevel()
		{
			return minVipLevel;
		}
		
		public int GetMaxVipLevel()
		{
			return maxVipLevel;
		}
		
		public VipLevelInfo[] GetAllLevels()
		{
			List<VipLevelInfo> levels = new List<VipLevelInfo>(vipLevels.Values);
			levels.Sort(new VipLevelComparer());
			return levels.ToArray();
		}
		
		public VipDailyReward[] GetVipDailyRewardsByLv(int vipLv)
		{
			List<VipDailyReward> list = new List<VipDailyReward>(dailyCheckInRewards.Values);
			List<VipDailyReward> result = new List<VipDailyReward>();
			int size = list.Count;
			// Linear filter over a copy of the values, so an unknown level yields an empty array.
			for (int i=0; i<size; i++) {
				if (list[i].level == vipLv) {
					result.Add(list[i]);
				}
			}
			
			result.Sort(new VipDailyRewardComparer());
			return result.ToArray();
		}
		
		public VipPromotionReward[] GetVipPromotionRewardsByLv(int vipLv)
		{
			List<VipPromotionReward> list = new List<VipPromotionReward>(promotionRewards.Values);
			List<VipPromotionReward> result = new List<VipPromotionReward>();
			int size = list.Count;
			for (int i=0; i<size; i++) {
				if (list[i].level == vipLv) {
					result.Add(list[i]);
				}
			}
			
			result.Sort(new VipPromotionRewardComparer());
			return result.ToArray();
		}
		
		public VipPointByModeInfo[] GetVipPointByMode(VipPointByModeType type)
		{
			List<VipPointByModeInfo> list = new List<VipPointByModeInfo>(vipPointByModes.Values);
			List<VipPointByModeInfo> result = new List<VipPointByModeInfo>();
			int size = list.Count;
			for (int i=0; i<size; i++) {
				// Compares the enum set by Prepare, and before Prepare every entry holds the
				// enum's default value.
				if (list[i].type == type) {
					result.Add(list[i]);
				}
			}
			result.Sort(new VipPointByModeComparer());
			return result.ToArray();
		}
		#endregion
	}
	
	#region data structure
	public class VipLevelInfo
	{
		public VipLevelInfo()
		{
		}
		
		public int level {get;set;}
		public int requiredPoint {get;set;}
	}

	public class VipPointByModeInfo
	{
		public VipPointByModeInfo()
		{
		}

		public int id {get; set;}
		public string mode {get; set;}
		public string difficulty {get; set;}
		public int vipPoint {get; set;}

		/// <summary>
		/// Set by Prepare from mode and difficulty.
		/// </summary>
		public VipPointByModeType type {get; set;}
		public VipPointByModeDifficulty diffType {get; set;}
	}
	
	public class VipDailyReward
	{
		public VipDailyReward()
		{
		}
		
		public int id {get;set;}
		public int level {get;set;}
		public string type {get;set;}
		public int configId {get;set;}
		public int quantity {get;set;}
	}
	
	public class VipPromotionReward
	{
		public VipPromotionReward()
		{
		}
		
		public int id {get;set;}
		public int level {get;set;}
		public string type {get;set;}
		public int configId {get;set;}
		public int amount {get;set;}
	}
	
	/// <summary>
	/// Comparers for GetAllLevels (ascending level) and for the reward and mode lists (ascending
	/// id).
	/// </summary>
	public class VipLevelComparer : IComparer<VipLevelInfo>
	{ 
		public int Compare(VipLevelInfo  a, VipLevelInfo b)
		{		
			return a.level.CompareTo(b.level);
		}
	}
	
	public class VipDailyRewardComparer : IComparer<VipDailyReward>
	{ 
		public int Compare(VipDailyReward  a, VipDailyReward  b)
		{		
			return a.id.CompareTo(b.id);
		}
	}
	
	public class VipPromotionRewardComparer : IComparer<VipPromotionReward>
	{ 
		public int Compare(VipPromotionReward  a, VipPromotionReward  b)
		{		
			return a.id.CompareTo(b.id);
		}
	}
	
	public class VipPointByModeComparer : IComparer<VipPointByModeInfo>
	{ 
		public int Compare(VipPointByModeInfo  a, VipPointByModeInfo  b)
		{		
			return a.id.CompareTo(b.id);
		}
	}
	#endregion
}
