/*
 * Holds hopscotch board tables: spaces, reward rows grouped by groupId, chance requirements and
 * reset limits. A space's reward is found by following its rewardGroupId into the reward rows and
 * converting the first match into a GiftInfo. The space list is sorted by id and cached. MapValue
 * drops that cache so the next call rebuilds it from spaces.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using rot.net.model;

namespace rot.main.hopscotchX
{
    public class HopscotchXConfig
    {
        public Dictionary<string, HopscotchXSpaceData> spaces = new Dictionary<string, HopscotchXSpaceData>();
        public Dictionary<string, HopscotchXObtainChanceRequirement> requirements = new Dictionary<string, HopscotchXObtainChanceRequirement>();
        public Dictionary<string, HopscotchXRewardConfig> rewards = new Dictionary<string, HopscotchXRewardConfig>();
        public Dictionary<string, HopscotchXResetConfig> resets = new Dictionary<string, HopscotchXResetConfig>();

        /// <summary>
        /// Sorted cache of spaces; null means it must be rebuilt.
        /// </summary>
        private List<HopscotchXSpaceData> listSpace;

        public HopscotchXConfig()
        {

        }


        public void MapValue()
        {
            // Call after spaces changes; otherwise GetListHopscotchXSpaceDatas keeps returning the
            // old list.
            listSpace = null;
        }

        public HopscotchXResetConfig GetResetConfig()
        {
            // Returns whichever row enumeration yields first, or null when resets is empty.
            foreach( KeyValuePair<string, HopscotchXResetConfig> pair in resets)
            {
                return pair.Value;
            }
            return null;
        }

        public GiftInfo GetRewardWithSpaceId(int spaceId)
        {
            HopscotchXSpaceData space = GetSpaceData(spaceId);

            if (space != null)
            {
                // The first reward is taken in rewards enumeration order. A null result comes from
                // a missing space, an empty group or a type GetGiftInfo does not handle.
                List<HopscotchXRewardConfig> listReward = GetListRewardByGroupId(space.rewardGroupId);

                if (listReward.Count > 0) return listReward[0].GetGiftInfo();
            }
            return null;
        }

        public HopscotchXSpaceData GetSpaceData(int spaceId)
        { 
            string key = spaceId.ToString();
            HopscotchXSpaceData result;
            this.spaces.TryGetValue(key, out result);
            return result;
        }

        public List<HopscotchXRewardConfig> GetListRewardByGroupId(int rewardGroupId)
        {
            // Builds a new list on every call, empty when no row has the group id.
            List<HopscotchXRewardConfig> _return = new List<HopscotchXRewardConfig>();
            foreach( KeyValuePair<string, HopscotchXRewardConfig> pair in this.rewards)
            {
                if (rewardGroupId == pair.Value.groupId)
                {
                    _return.Add(pair.Value);
                }
            }
            return _return;
        }

        public List<HopscotchXSpaceData> GetListHopscotchXSpaceDatas()
        {
            if (listSpace == null)
            {
                listSpace = new List<HopscotchXSpaceData>();
                foreach( KeyValuePair<string, HopscotchXSpaceData> pair in spaces)
                {
                    listSpace.Add(pair.Value);
                }

                // Sorts into ascending id order via Comparer, so ids 4, 1, 2 become 1, 2, 4.
                listSpace.Sort(new Comparison<HopscotchXSpaceData>(Comparer));

            }

            return listSpace;
        }

        public int GetScenarioKeyRequire()
        {
            foreach (KeyValuePair<string, HopscotchXObtainChanceRequirement> pair in this.requirements)
            {
                // Rows with a zero or negative scenarioKey are skipped, and 0 is returned when no
                // row has a positive value.
                if (pair.Value.scenarioKey > 0)
                {
                    return pair.Value.scenarioKey;
                }
            }
            return 0;
        }

        private int Comparer(HopscotchXSpaceData a, HopscotchXSpaceData b)
        {
            return a.id.CompareTo(b.id);
        }
    }

     
    public class HopscotchXResetConfig
    {
        public int id { get; set; }
        public int maxReset { get; set; }

        public HopscotchXResetConfig()
        {
        }
    }

    public class HopscotchXSpaceData
    {
        public int id { get; set; }
        /// <summary>
        /// Matched against HopscotchXRewardConfig.groupId in GetListRewardByGroupId.
        /// </summary>
        public int rewardGroupId { get; set; }
        public int posX { get; set; }
        public int posY { get; set; }

        public HopscotchXSpaceData()
        {
        }
    }

    public class HopscotchXRewardConfig
    {
        public int id { get; set; }
        public int groupId { get; set; }
        public string type { get; set; }
        public int configId { get; set; }
        public int quantity { get; set; }

        public HopscotchXRewardConfig()
        {
        }

        public ItemInfo.Type GetRewardType()
        {
            // IsDefined with a string accepts only an exact, case-sensitive member name; anything
            // else maps to Undefined.
            if (Enum.IsDefined(typeof(ItemInfo.Type), this.type))
            {
                return (ItemInfo.Type) Enum.Parse(typeof(ItemInfo.Type), this.type);
            }
            return ItemInfo.Type.Undefined;
        }

        public GiftInfo GetGiftInfo()
        {
            ItemInfo.Type rewardType = GetRewardType();
            // Gold, Gem, Clover and ScenarioKey carry quantity with an empty id. RandomCoupon,
            // Hero, Scroll and Equipment carry configId with a count of 1, ignoring quantity.
            // Undefined and any other type fall through to null.
            switch (rewardType)
            {
                case ItemInfo.Type.Gold:
                    return new GiftInfo(GiftType.GOLD, quantity, string.Empty);
                case ItemInfo.Type.Gem:
                    return new GiftInfo(GiftType.GEM, quantity, string.Empty);
                case ItemInfo.Type.RandomCoupon:
                    return new GiftInfo(GiftType.RANDOM_COUPON, 1, configId.ToString());
                case ItemInfo.Type.Hero:
                    return new GiftInfo(GiftType.HERO, 1, configId.ToString());
                case ItemInfo.Type.Scroll:
                    return new GiftInfo(GiftType.SCROLL, 1, configId.ToString());
                case ItemInfo.Type.Equipment:
                    // Equipment rewards become GiftType.ITEM, and ScenarioKey rewards below become
                    // DUNGEON_KEY.
                    return new GiftInfo(GiftType.ITEM, 1, configId.ToString());
                case ItemInfo.Type.Clover:
                    return new GiftInfo(GiftType.CLOVER, quantity, string.Empty);
                case ItemInfo.Type.ScenarioKey:
                    return new GiftInfo(GiftType.DUNGEON_KEY, quantity, string.Empty);

                default: //go through

                    break;
            }
            return null;
        }
    }

    public class HopscotchXObtainChanceRequirement
    {
        public int id { get; set; }
        /// <summary>
        /// Read by GetScenarioKeyRequire, which takes the first positive value.
        /// </summary>
        public int scenarioKey { get; set; }
        public string dailyQuest { get; set; }
        public int rollChances { get; set; }

        public HopscotchXObtainChanceRequirement()
        {

        }
    }
}
