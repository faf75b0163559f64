/*
 * Holds equipment tables loaded into string-keyed dictionaries and answers lookups by turning
 * numeric ids into those keys. Cost, description and compressed-id lookups return null when a key
 * is missing. Stat values and full config ids instead fall back to a built default and log the
 * miss. GetEquipmentConfigId builds on GetEquipmentCompressedConfigId, expanding the stored
 * compressed string through EquipmentConfigId.ParseFromString. The small classes below are the row
 * types these dictionaries hold.
 */
using System;
using System.Collections.Generic;
using rot.net;
using UnityEngine;

public class EquipmentConfig
{
	public Dictionary<string, EquipmentPropertyDescription> descriptions = new Dictionary<string, EquipmentPropertyDescription>();
	public Dictionary<string, UnEquipEquipmentCost> unequipCosts = new Dictionary<string, UnEquipEquipmentCost>();
	public Dictionary<string, EquipmentCompressedConfigId> equipments = new Dictionary<string, EquipmentCompressedConfigId>();
	public Dictionary<string, EquipmentValueConfig> bonusStatValue = new Dictionary<string, EquipmentValueConfig>();

	public EquipmentConfig()
	{
	}

	/// <summary>
	/// Costs are stored one below the grade, so grade 1 reads key "0" and grade 5 reads key "4"; a
	/// grade with no row gives null.
	/// </summary>
	public UnEquipEquipmentCost GetUnequipEquipmentCost(int grade)
	{
		string key = (grade - 1).ToString();
		if (unequipCosts.ContainsKey(key))
		{
			return unequipCosts[key];
		}
		return null;
	}

	public EquipmentPropertyDescription GetPropertyDescription(string prop)
	{
		EquipmentPropertyDescription description = null;
		descriptions.TryGetValue(prop, out description);
		return description;
	}

	public EquipmentValueConfig GetEquipmentStatConfig(StatsType type, int valueId)
	{
            // The key is the stat type name with any "rot.net." prefix stripped, then an
            // underscore and the value id, so valueId 3 gives a key ending in "_3".
            string key = type.ToString().Replace("rot.net.", string.Empty) + "_" + valueId.ToString();
            // This default, with value 1, is returned only when the key is missing. A found entry
            // is the dictionary's own instance, so changes to it reach every later caller.
            EquipmentValueConfig cfg = new EquipmentValueConfig();
            cfg.value = 1f;
            cfg.skillCooldown = 0.5;
            cfg.skillDuration = 4;
            cfg.skillPower = 1;
            cfg.skillClass = "GemOptionStunLogic";
            if (bonusStatValue.ContainsKey(key))
            {
                cfg = bonusStatValue[key];
            }
            else
            {
                DLog.Log("Not found equipment value config: " + type + " " + valueId);
            }
            return cfg;
	}

    public EquipmentCompressedConfigId GetEquipmentCompressedConfigId(int configId)
    {
        string key = configId.ToString();
		EquipmentCompressedConfigId config = null;
		equipments.TryGetValue(key, out config);
		return config;
    }

	public EquipmentConfigId GetEquipmentConfigId(int configId)
	{
		EquipmentConfigId config = new EquipmentConfigId();
		EquipmentCompressedConfigId compressedConfig = GetEquipmentCompressedConfigId(configId);
		if (compressedConfig != null)
		{
			config = compressedConfig.GetEquipmentConfigId();
		}
		else
		{
			// A missing id still yields a non-null object parsed from an empty string, so callers
			// never get null here; the red log marks the miss.
			config.ParseFromString(string.Empty);
			DLog.Log("Not found equipment config Id " + configId, Color.red);
		}
		return config;
	}
}

public class EquipmentPropertyDescription
{
	public string description { get; set; }
	public string unit { get; set; }
	public string localizationKey { get; set; }
	public int multiple { get; set;}

    /// <summary>
    /// multiple starts at 1 and keeps that value for rows that never set it.
    /// </summary>
    public EquipmentPropertyDescription(){
		this.multiple = 1;
	}
}

public class EquipmentPropertyInfo
{
	public EquipmentPropertyInfo(string propertyName, string nameLocalize, double value, string unit, double extraValue = 0)
	{
		this.name = nameLocalize;
		this.value = value;
		this.unit = unit;
		this.extraValue = extraValue;
		this.propertyName = propertyName;
	}

	/// <summary>
	/// Returns this so the call can be chained after the constructor.
	/// </summary>
	public EquipmentPropertyInfo SetMergeStat(bool merge){
		this.mergeStat = merge;
		return this;
	}

	public string name { get; set; }
	public double value { get; set; }
	public double extraValue { get; set; }
	public string unit { get; set; }
	public bool mergeStat {get;set;}
	public string propertyName { get; set; }
}

public class UnEquipEquipmentCost
{
	public int grade { get; set; }
	public int gem { get; set; }
	public int gold { get; set; }

    public UnEquipEquipmentCost()
    {

    }
}

public class EquipmentValueConfig 
{
	public double value { get; set; }
	public double skillDuration { get; set; }
	public double skillCooldown { get; set; }
	public double skillPower { get; set; }
	public string skillClass { get; set; }

    public EquipmentValueConfig()
    {

    }
}

public class EquipmentCompressedConfigId
{
    public int id { get; set; }
    public string compressedEquipmentConfigId { get; set; }
    /// <summary>
    /// Parses the stored string again on every call, giving a new object each time.
    /// </summary>
    public EquipmentConfigId GetEquipmentConfigId()
    {
        EquipmentConfigId config = new EquipmentConfigId();
		config.ParseFromString(compressedEquipmentConfigId);
		return config;
    }

    public EquipmentCompressedConfigId()
    {
    }
}
