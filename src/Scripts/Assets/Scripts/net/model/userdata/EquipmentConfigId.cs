/*
 * Describes one equipment config: type, quality, grade and basic and bonus stats. Stats are stored
 * as RawStats, where one type holds several values. On first request they are flattened into Stats
 * entries of one value each, which are cached in the adapter fields and reused on later calls.
 * ParseFromString fills the object from a compressed dotted string, sets the caches directly, and
 * falls back to fixed values when any part fails.
 */
using UnityEngine;
using System;

namespace rot.net
{
    public class EquipmentConfigId
    {
        public EquipmentType type = EquipmentType.Undefined;
        public Quality quality = Quality.Undefined;
        public int grade = 0;
        public RawStats[] basicStatsList = new RawStats[0];
        public RawStats[] bonusStatsList = new RawStats[0];

        private Stats[] basicStatsAdapter;
        private Stats[] bonusStatsAdapter;

        public EquipmentConfigId()
        {
        }

        /// <summary>
        /// Any one of these checks failing marks the config undefined; CrusadeOpponentData uses
        /// this to drop empty gear.
        /// </summary>
        public bool isUndefined()
        {
            return type == EquipmentType.Undefined || quality == Quality.Undefined || grade < 1 ||
                   basicStatsList.Length < 1;
        }

        /// <summary>
        /// The cache is built once, so later edits to basicStatsList are not seen. Example:
        /// [{atkPwValue, [10, 20]}] flattens to atkPwValue 10 then atkPwValue 20.
        /// </summary>
        public Stats[] GetBasicStatsList()
        {
            if (basicStatsAdapter == null)
            {
                int flattenStatsCount = getFlattenStatsCount(basicStatsList);
                basicStatsAdapter = new Stats[flattenStatsCount];
                mapStats(basicStatsAdapter, basicStatsList);
            }

            return basicStatsAdapter;
        }

        /// <summary>
        /// Returns the first flattened entry and throws when there are no basic stats.
        /// </summary>
        public Stats GetBasicStats()
        {
            return GetBasicStatsList()[0];
        }

        public Stats[] GetBonusStats()
        {
            if (bonusStatsAdapter == null)
            {
                int flattenStatsCount = getFlattenStatsCount(bonusStatsList);
                bonusStatsAdapter = new Stats[flattenStatsCount];
                mapStats(bonusStatsAdapter, bonusStatsList);
            }

            return bonusStatsAdapter;
        }

        /// <summary>
        /// dst must already have the length from getFlattenStatsCount; entries keep source order,
        /// with the values of one RawStats side by side.
        /// </summary>
        private void mapStats(Stats[] dst, RawStats[] src)
        {
            int dstPos = 0;
            foreach (RawStats rawStats in src)
            {
                foreach (int value in rawStats.values)
                {
                    dst[dstPos] = new Stats(rawStats.type, value);
                    ++dstPos;
                }
            }
        }

        private int getFlattenStatsCount(RawStats[] rawStatsArray)
        {
            int flattenStatsCount = 0;
            foreach (RawStats rawStats in rawStatsArray)
            {
                foreach (int value in rawStats.values)
                {
                    ++flattenStatsCount;
                }
            }
            return flattenStatsCount;
        }

        /// <summary>
        /// Expects three dot-separated parts. Example: "we3.atkPwValue_120.Orange[atkPwValue_15]"
        /// gives Weapon, grade 3, basic atkPwValue 120, quality Orange and one bonus atkPwValue 15.
        /// </summary>
        public EquipmentConfigId ParseFromString(string compressQuipmentConfigId)
        {
            EquipmentType type;
            int grade;
            Quality quality;
            Stats[] basicStats, bonusStats;

            try
            {
                string[] keys = compressQuipmentConfigId.Split(Convert.ToChar("."));
                ParseString1(keys[0], out type, out grade);
                ParseString2(keys[1], out basicStats);
                ParseString3(keys[2], out quality, out bonusStats);
            }
            catch (Exception)
            {
                // Any exception from the three parts lands here, such as a missing part, an
                // unknown enum name or a non-digit grade. It is logged and replaced by a fixed
                // fallback set, so parsing errors never escape the method.
                DLog.Log("Parse equipment error:  | " + compressQuipmentConfigId, Color.red);
                type = EquipmentType.Weapon;
                grade = 6;
                quality = Quality.Orange;
                basicStats = new Stats[]
                { new Stats().SetType(StatsType.atkPwValue).SetValue(999) };
                bonusStats = new Stats[]
                { new Stats().SetType(StatsType.atkPwValue).SetValue(999) };
            }

            // Both caches are set here so the Get methods return the parsed stats without
            // rebuilding them; basicStatsList is rebuilt through toRawStats, but bonusStatsList
            // keeps its old value.
            this.grade = grade;
            this.type = type;
            this.quality = quality;
            this.basicStatsList = toRawStats(basicStats);
            this.basicStatsAdapter = basicStats;
            this.bonusStatsAdapter = bonusStats;
            return this;
        }

        /// <summary>
        /// Wraps each Stats as a RawStats with a single value, so flattening the result gives back
        /// the same list.
        /// </summary>
        private RawStats[] toRawStats(Stats[] stats)
        {
            RawStats[] raw = new RawStats[stats.Length];
            for (int i = 0; i < stats.Length; ++i)
            {
                raw[i] = new RawStats();
                raw[i].type = stats[i].type;
                raw[i].values = new int[] { stats[i].value };
            }
            return raw;
        }

        /// <summary>
        /// The first two characters pick the type, and an unknown code gives Undefined rather than
        /// throwing. The third character alone is the grade, so only one digit is read. A key
        /// shorter than three characters throws.
        /// </summary>
        private void ParseString1(string key, out EquipmentType type, out int grade)
        {
            string prefixType = key.Substring(0, 2);
            string prefixGrade = key.Substring(2, 1);

            switch (prefixType)
            {
                case "ac":
                    type = EquipmentType.Accessory;
                    break;
                case "we":
                    type = EquipmentType.Weapon;
                    break;
                case "ar":
                    type = EquipmentType.Armor;
                    break;
                default:
                    type = EquipmentType.Undefined;
                    break;
            }
            grade = int.Parse(prefixGrade);
        }

        private void ParseString2(string key, out Stats[] stats)
        {
            stats = new Stats[1];
            ParseStats(key, out stats[0]);
        }

        /// <summary>
        /// The quality text runs up to the first '['; without a bracket Substring gets -1 and
        /// throws. Bonus stats sit inside the brackets separated by '|', and empty brackets give an
        /// empty array.
        /// </summary>
        private void ParseString3(string key, out Quality quality, out Stats[] stats)
        {
            stats = new Stats[0];

            int indexOfChar = key.IndexOf("[");
            string prefixQuality = key.Substring(0, indexOfChar);
            string prefixStats = key.Substring(indexOfChar).Replace("[", string.Empty).Replace("]", string.Empty);

            ParseQuality(prefixQuality, out quality);

            if (!string.IsNullOrEmpty(prefixStats))
            {
                string[] subKeysStats = prefixStats.Split(Convert.ToChar("|"));
                stats = new Stats[subKeysStats.Length];
                for (int i = 0; i < stats.Length; ++i)
                {
                    ParseStats(subKeysStats[i], out stats[i]);
                }
            }
        }

        /// <summary>
        /// Only the text before the first '_' names the quality; Enum.Parse is case-sensitive and
        /// throws on an unknown name.
        /// </summary>
        private void ParseQuality(string key, out Quality quality)
        {
            string[] arr = key.Split(Convert.ToChar("_"));
            string qualityPrefix = arr[0];
            quality = (Quality)Enum.Parse(typeof(Quality), qualityPrefix);
        }

        /// <summary>
        /// The last '_' segment is the number and the rest is the type name, so type names may
        /// contain underscores: "atkPwValue_120" gives atkPwValue and 120.
        /// </summary>
        private void ParseStats(string key, out Stats stat)
        {
            string[] arr = key.Split(Convert.ToChar("_"));
            string value = arr[arr.Length - 1];
            string type = key.Replace("_" + value, string.Empty);
            stat = new Stats();
            stat.SetType((StatsType)Enum.Parse(typeof(StatsType), type));
            stat.SetValue(int.Parse(value));
        }
    }

    public class Stats
    {
        public StatsType type;

        public int value;

        public Stats()
        {
        }

        public Stats(StatsType type, int value)
        {
            this.type = type;
            this.value = value;
        }

        /// <summary>
        /// Setters return the same instance so calls can chain, as the fallback in ParseFromString
        /// does.
        /// </summary>
        public Stats SetType(StatsType type)
        {
            this.type = type;
            return this;
        }

        public Stats SetValue(int value)
        {
            this.value = value;
            return this;
        }
    }

    /// <summary>
    /// Grouped form: one stat type with any number of values, flattened into Stats by the Get
    /// methods.
    /// </summary>
    public class RawStats
    {
        public StatsType type;
        public int[] values;

        public RawStats()
        {
        }
    }
}
