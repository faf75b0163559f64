/*
 * Holds elite-mode settings keyed by the string form of integer IDs, and turns each mode's
 * parallel key and value arrays into a quest list. GetEliteModeInfo looks up a mode and calls
 * GenerateQuest before returning it. GenerateQuest builds EliteModeQuestInfo entries and sorts
 * them with EliteModeQuestComparer. That comparer reads the questOrder table back through the
 * ConfigManager service, so every quest key needs an order entry before any sort runs.
 */
using System;
using System.Collections.Generic;
using rot.tools.pattern;

namespace rot.config
{
    public class EliteModeConfig
    {
        public Dictionary<string, EliteModeInfo> info = new Dictionary<string, EliteModeInfo>();
        public Dictionary<string, EliteModeQuestOrder> questOrder = new Dictionary<string, EliteModeQuestOrder>();

        /// <summary>
        /// Returns null when no entry matches the ID. Every call reruns GenerateQuest, which skips
        /// keys already present, so repeated calls re-sort but add no duplicates.
        /// </summary>
        public EliteModeInfo GetEliteModeInfo(int eliteModeID)
        {
            EliteModeInfo result;
            info.TryGetValue(eliteModeID.ToString(), out result);
            if (result != null)
            {
                result.GenerateQuest();
            }
            return result;
        }

        public EliteModeQuestOrder GetQuestOrder(EliteModeQuestKey key)
        {
            // The key goes to int and then to string, so key value 3 looks up "3". A key with no
            // order entry makes the indexer throw KeyNotFoundException.
            return questOrder[((int)key).ToString()];
        }
    }

    public class EliteModeInfo
    {
        public int id { get; set; }
        public int[] questKey { get; set; }
        public double[] questValue { get; set; }
        public List<EliteModeQuestInfo> questInfo = new List<EliteModeQuestInfo>();
        public double mobStatsMul { get; set; }
        /// <summary>
        /// questKey and questValue are read by the same index, so questValue must be at least as
        /// long as questKey. When a key repeats, only its first value is kept.
        /// </summary>
        public void GenerateQuest()
        {
            for (int i = 0; i < questKey.Length; ++i)
            {
                if (!ContainsQuestKey((EliteModeQuestKey)questKey[i]))
                {
                    questInfo.Add(new EliteModeQuestInfo(questKey[i], questValue[i]));
                }
            }

            // Sorts ascending by each key's order value from the elite-mode questOrder table.
            var quickSort = new QuickSort(new EliteModeQuestComparer());
            quickSort.Sort(questInfo);
        }

        public bool ContainsQuestKey(EliteModeQuestKey key)
        {
            for (int i = 0; i < questInfo.Count; ++i)
            {
                if (questInfo[i].key == key)
                {
                    return true;
                }
            }
            return false;
        }

        public EliteModeQuestInfo GetQuestInfo(EliteModeQuestKey key)
        {
            for (int i = 0; i < questInfo.Count; ++i)
            {
                if (questInfo[i].key == key)
                {
                    return questInfo[i];
                }
            }
            return null;
        }
    }

    public class EliteModeQuestOrder
    {
        public int questKey { get; set; }
        public int order { get; set; }
    }

    public class EliteModeQuestInfo
    {
        public EliteModeQuestKey key;
        public double value;

        /// <summary>
        /// The int is cast straight to the enum without a range check.
        /// </summary>
        public EliteModeQuestInfo(int key, double value)
        {
            this.key = (EliteModeQuestKey)key;
            this.value = value;
        }

        public EliteModeQuestInfo(EliteModeQuestKey key, double value) : this((int)key, value)
        {
        }
    }

    public class EliteModeQuestComparer : System.Collections.IComparer
    {
        /// <summary>
        /// Both arguments must be EliteModeQuestInfo, because a failed cast leaves null and reading
        /// key then throws. The config is fetched from the service on every comparison.
        /// </summary>
        public int Compare(object x, object y)
        {
            var a = x as EliteModeQuestInfo;
            var b = y as EliteModeQuestInfo;
            var config = drataTo.Utils.Core.Service.Get<ConfigManager>().GetEliteModeConfig();
            var qOrderA = config.GetQuestOrder(a.key);
            var qOrderB = config.GetQuestOrder(b.key);
            return qOrderA.order.CompareTo(qOrderB.order);
        }
    }
}
