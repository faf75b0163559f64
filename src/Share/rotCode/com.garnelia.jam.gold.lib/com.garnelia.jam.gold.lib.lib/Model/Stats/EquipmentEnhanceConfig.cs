/*
 * Answers equipment enhancement lookups from two loaded tables: per-level data keyed by grade and
 * level, and a maximum level per grade. GetEquipmentEnhanceStats reads GetEquipmentEnhanceData and
 * copies its gained stats into a new result. GetMaxEnhance scans the grade table.
 */
using System.Collections.Generic;

public class EquipmentEnhanceConfig
{
	public Dictionary<string, EquipmentMaxEnhance> maxEnhanceByGrades = new Dictionary<string, EquipmentMaxEnhance>();
	public Dictionary<string, EquipmentEnhanceData> itemEnhanceLevel = new Dictionary<string, EquipmentEnhanceData>();

	public EquipmentEnhanceConfig()
	{
	}

	public EquipmentEnhanceData GetEquipmentEnhanceData(int enhanceLv, int grade)
	{
		// Grade comes first, so grade 3 at level 5 reads key "3_5"; swapping the arguments reads a
		// different row.
		string key = grade + "_" + enhanceLv;
		if (itemEnhanceLevel.ContainsKey(key))
		{
			return itemEnhanceLevel[key];
		}
		return null;
	}

	public EquipmentEnhanceStats GetEquipmentEnhanceStats(int enhanceLv, int grade)
	{
		EquipmentEnhanceData data = GetEquipmentEnhanceData(enhanceLv, grade);
		EquipmentEnhanceStats stats = new EquipmentEnhanceStats();
		// With no data row the result keeps its zero defaults, so enhanceLv and gainStats are both
		// 0 rather than the result being null.
		if (data != null)
		{
			stats.enhanceLv = enhanceLv;
			stats.gainStats = data.gainStats;
		}
		return stats;
	}

	public int GetMaxEnhance(int grade)
	{
		// Matches on the grade field instead of the key, copying the values and returning the
		// first match in enumeration order; an unknown grade gives 0.
		List<EquipmentMaxEnhance> maxList = new List<EquipmentMaxEnhance>(maxEnhanceByGrades.Values);
		for (int i = 0; i < maxList.Count; i++)
		{
			if (maxList[i].grade == grade)
			{
				return maxList[i].maxEnhance;
			}
		}
		return 0;
	}
}

public class EquipmentEnhanceExp
{
	public int grade { get; set; }
	public int requiredExp { get; set; }
	public int providedExp { get; set;}

    public EquipmentEnhanceExp()
    {
    }
}

public class EquipmentEnhanceGoldRequired
{
	public int grade { get; set; }
	public int gold { get; set; }

    public EquipmentEnhanceGoldRequired()
    {
    }
}

public class EquipmentEnhanceStats
{
	public int enhanceLv { get; set; }
	public int gainStats { get; set; }

	public EquipmentEnhanceStats()
	{
	}
}

public class EquipmentMaxEnhance
{
	public int id { get; set; }
	public int grade { get; set; }
	public int maxEnhance { get; set; }

    public EquipmentMaxEnhance()
    {
    }
}

public class EquipmentEnhanceRate
{
	public int id { get; set; }
	public int goalEnhanceLevel { get; set; }
	public double rate { get; set; }

    public EquipmentEnhanceRate()
    {
    }
}

public class EquipmentEnhanceData
{
	public string id { get; set; }
	public int grade { get; set; }
	public int goalEnhanceLevel { get; set; }
	public double rate { get; set; }
	public int gainStats { get; set; }
	public int gold { get; set; }

    public EquipmentEnhanceData()
    {

    }
}
