/*
 * Holds the quest, metric, dialog and quest-series reward tables, each keyed by its id as a
 * string. GetMainQuest returns null for an unknown id, while the metric, dialog and series getters
 * index directly and throw KeyNotFoundException. Two lazily built caches sit on top of the tables:
 * a series list sorted by id and a reverse index from property id to quest ids. Each is built on
 * first use and never rebuilt.
 */
using System.Collections.Generic;
using rot.net;
using rot.main.controller;
using UnityEngine;

namespace rot.config
{
	//lấy data của Quest trong bảng Quest trong file Quest
    public class MainQuestConfig
    {
		public bool FirstTimeCheckedQuestSeries;
		public bool CheckedCompleteMainQuest;
		/// <summary>
		/// Reverse index filled by PropertyIdToQuestId on its first call; null until then.
		/// </summary>
		private Dictionary<int, List<int>> propertyIdToQuestId;
		/// <summary>
		/// Sorted copy of questSeriesRewards, built once by GetQuestSeriesRewardStatsList.
		/// </summary>
		private List<QuestSeriesRewardStats> listQuestSeriesRewards = null;

		/// <summary>
		/// PropertyIdToQuestId reads every quest's propertyIds array, so each quest must have that
		/// array set.
		/// </summary>
		public Dictionary<string, MainQuestStats> quests = new Dictionary<string, MainQuestStats>();
		public Dictionary<string, MainQuestMetricStats> metrics = new Dictionary<string, MainQuestMetricStats>();
		public Dictionary<string, ConversationStats> dialogs = new Dictionary<string, ConversationStats>();
        public Dictionary<string, QuestSeriesRewardStats> questSeriesRewards = new Dictionary<string, QuestSeriesRewardStats>();

        public MainQuestConfig()
        {
        }

        public MainQuestStats GetMainQuest(int id)
        {
            MainQuestStats item;
            this.quests.TryGetValue(id.ToString(), out item);
			return item;
        }
		public MainQuestMetricStats GetMetrics(int id)
        {
            return this.metrics[id.ToString()];
        }

		public ConversationStats GetDialogs(int id)
        {
            return this.dialogs[id.ToString()];
        }

		public QuestSeriesRewardStats GetQuestSeries(int id)
        {
            return this.questSeriesRewards[id.ToString()];
        }

        /// <summary>
        /// The null check is the only trigger, so later changes to questSeriesRewards are not seen
        /// once this list exists.
        /// </summary>
        public List<QuestSeriesRewardStats> GetQuestSeriesRewardStatsList() {
            if (this.listQuestSeriesRewards == null) {
                List<QuestSeriesRewardStats> list = new List<QuestSeriesRewardStats>();

                foreach(QuestSeriesRewardStats item in this.questSeriesRewards.Values){
                    list.Add(item);
                }
                
                // Pairwise swap sort into ascending id order, so ids 3, 1, 2 come out as 1, 2, 3.
                for (int i=0; i< list.Count-1; i++) {
                    for (int j=i+1; j < list.Count; j++) {
                        if (list[i].id > list[j].id) {
                            QuestSeriesRewardStats temp = list[i];
                            list[i] = list[j];
                            list[j] = temp;
                        }
                    }
                }

                this.listQuestSeriesRewards = list;
            }
            return this.listQuestSeriesRewards;
        }

        public List<int> PropertyIdToQuestId(int propertyId)
        {
            if (this.propertyIdToQuestId == null)
            {
                this.propertyIdToQuestId = new Dictionary<int, List<int>>();
                // A quest with property ids 5 and 7 is added to both lists, and a quest listing
                // the same id twice is added twice to that list.
                foreach (MainQuestStats q in this.quests.Values)
                {
                    for (int i = 0; i < q.propertyIds.Length; i++)
                    {
                        if (!this.propertyIdToQuestId.ContainsKey(q.propertyIds[i]))
                        {
                            this.propertyIdToQuestId.Add(q.propertyIds[i], new List<int>());
                        }
                        this.propertyIdToQuestId[q.propertyIds[i]].Add(q.id);
                    }
                }
            }
            // Unknown property ids log an error and get a fresh empty list that is not stored in
            // the index.
            if (!this.propertyIdToQuestId.ContainsKey(propertyId))
            {
                DLog.LogError("Tab quest in MainQuestConfig dont contain such property Id " + propertyId);
                return new List<int>();
            }
            // The stored list itself is returned, so adding to it changes later results for the
            // same property id.
            return this.propertyIdToQuestId[propertyId];
        }
    }

	//lưu trữ các thuộc tính của các Quest trong bảng Quest
	public class MainQuestStats
	{
		/// <summary>
		/// Reward type names as strings; they are plain static fields rather than constants.
		/// </summary>
		public static string GoldReward = "Gold";
		public static string DiamondReward = "Gem";
		public static string HeroReward = "Hero";
		public static string EquipmentReward = "Equipment";
		public static string CouponReward = "RandomCoupon";

		public int id { get; set; }
		public string localizationName { get; set; }
		public string localizationDescription { get; set; }
		public int requiredTimes { get; set; }
		public string rewardType { get; set; }
		public int rewardConfigId { get; set; }
		public int rewardAmount { get; set; }
		public string trackingMoment { get; set; }
		public string shortcut { get; set; }
		public string shortCut { get; set; }
		/// <summary>
		/// Property ids this quest tracks; PropertyIdToQuestId inverts these across all quests.
		/// </summary>
		public int[] propertyIds { get; set; }
		public int[] conversationIds { get; set; }
	}
	public class MainQuestMetricStats
	{
		public int id { get; set; }
		public int[] propertyIds { get; set; }
	}
	//lưu trữ các thuộc tính của conversation tương ứng với một quest
	public class ConversationStats
	{
		public int id { get; set; }
		public int character { get; set; }
		public string localizationCharName { get; set; }
		public string localizationDialog { get; set; }
	}
	//lưu fix stat của quest series trong bảng Quest trong file Quest
    public class QuestSeriesRewardStats
    {
        public int id { get; set; }
        public int completedQuestsCount { get; set; }
        public int gold { get; set; }
        public int gem { get; set; }
        public int scrollId { get; set; }
        public int scrollQuantity { get; set; }
        public int itemId { get; set; }
        public int itemQuantity { get; set; }
        public int heroId { get; set; }
        public int heroQuantity { get; set; }
        public int randomCouponId { get; set; }
        public int randomCouponQuantity { get; set; }

    }
}
