using System;
using System.Collections.Generic;
using System.Reflection;
using drataTo.Utils.Core;
using rot.net;

// An item's stats as the screens list them: config stats -> NewEquipmentStat (its properties are named after
// StatsType), and stats -> EquipmentPropertyInfo rows named by the equipment config's property descriptions.
public static class EquipmentTools
{
	public static NewEquipmentStat GetStats(Stats[] stats)
	{
		NewEquipmentStat result = new NewEquipmentStat();
		if (stats == null)
		{
			return result;
		}
		EquipmentConfig config = Service.Get<ConfigManager>().GetIEquipmentConfig();
		for (int i = 0; i < stats.Length; i++)
		{
			PropertyInfo prop = typeof(NewEquipmentStat).GetProperty(stats[i].type.ToString());
			if (prop == null)
			{
				continue;
			}
			if (prop.PropertyType == typeof(double))
			{
				EquipmentValueConfig value = config != null ? config.GetEquipmentStatConfig(stats[i].type, stats[i].value) : null;
				prop.SetValue(result, (double)prop.GetValue(result, null) + (value != null ? value.value : stats[i].value), null);
			}
			else if (prop.PropertyType == typeof(NewEquipmentSkillStat))
			{
				EquipmentValueConfig value = config != null ? config.GetEquipmentStatConfig(stats[i].type, stats[i].value) : new EquipmentValueConfig();
				NewEquipmentSkillStat skill = new NewEquipmentSkillStat(stats[i].type, value.value, value.skillPower, value.skillDuration, value.skillCooldown, value.skillClass);
				NewEquipmentSkillStat old = (NewEquipmentSkillStat)prop.GetValue(result, null);
				if (old == null || !old.Stack(skill))
				{
					prop.SetValue(result, skill, null);
				}
			}
		}
		return result;
	}

	// The rows of an item with its enhance level: the main stat grows by the enhance config's gain.
	public static EquipmentPropertyInfo[] GetStats(EquipmentData data)
	{
		if (data == null)
		{
			return null;
		}
		List<EquipmentPropertyInfo> rows = new List<EquipmentPropertyInfo>(GetPropertiesInfo(data.GetMainStatConfig()));
		if (rows.Count > 0 && data.enhanceLv > 0)
		{
			rows[0].value = GetBasicStatsWithEnhance(data);
		}
		rows.AddRange(SortPropertyInfo(GetPropertiesInfo(data.GetBonusStatConfig()), data.GetConfigId().GetBonusStats()));
		return rows.ToArray();
	}

	public static double GetBasicStatsWithEnhance(EquipmentData data)
	{
		EquipmentPropertyInfo[] main = GetPropertiesInfo(data.GetMainStatConfig());
		if (main.Length == 0)
		{
			return 0;
		}
		double value = main[0].value;
		if (data.enhanceLv > 0)
		{
			EquipmentEnhanceStats stats = Service.Get<ConfigManager>().GetEquipmentEnhanceConfig().GetEquipmentEnhanceStats(data.enhanceLv, data.GetGrade());
			if (stats != null)
			{
				value += (int)(value * (stats.gainStats / 100f));
			}
		}
		return value;
	}

	// Every stat the object holds that is not zero: the StatsType-named properties of a NewEquipmentStat, or the
	// single `type` and `value` of another stat row (a socket gem's).
	public static EquipmentPropertyInfo[] GetPropertiesInfo(object stats)
	{
		List<EquipmentPropertyInfo> rows = new List<EquipmentPropertyInfo>();
		if (stats == null)
		{
			return rows.ToArray();
		}
		if (stats is NewEquipmentStat)
		{
			foreach (string name in Enum.GetNames(typeof(StatsType)))
			{
				PropertyInfo prop = typeof(NewEquipmentStat).GetProperty(name);
				if (prop == null)
				{
					continue;
				}
				object value = prop.GetValue(stats, null);
				if (value is double && (double)value != 0)
				{
					rows.Add(MakeInfo(name, (double)value));
				}
				else if (value is NewEquipmentSkillStat)
				{
					rows.Add(MakeInfo(name, ((NewEquipmentSkillStat)value).skillChance));
				}
			}
			return rows.ToArray();
		}
		object type = ReadMember(stats, "type");
		object amount = ReadMember(stats, "value");
		if (type != null)
		{
			rows.Add(MakeInfo(type.ToString(), amount != null ? Convert.ToDouble(amount) : 0));
		}
		return rows.ToArray();
	}

	private static object ReadMember(object obj, string name)
	{
		PropertyInfo prop = obj.GetType().GetProperty(name);
		if (prop != null)
		{
			return prop.GetValue(obj, null);
		}
		FieldInfo field = obj.GetType().GetField(name);
		return field != null ? field.GetValue(obj) : null;
	}

	private static EquipmentPropertyInfo MakeInfo(string propertyName, double value)
	{
		EquipmentConfig config = Service.Get<ConfigManager>().GetIEquipmentConfig();
		EquipmentPropertyDescription description = config != null ? config.GetPropertyDescription(propertyName) : null;
		if (description == null)
		{
			return new EquipmentPropertyInfo(propertyName, propertyName, value, string.Empty);
		}
		string name = string.IsNullOrEmpty(description.localizationKey) ? description.description : Localization.Get(description.localizationKey);
		return new EquipmentPropertyInfo(propertyName, name, value * description.multiple, description.unit ?? string.Empty);
	}

	// Rows in the order the item's config lists its bonus stats.
	public static EquipmentPropertyInfo[] SortPropertyInfo(EquipmentPropertyInfo[] infos, Stats[] order)
	{
		List<EquipmentPropertyInfo> sorted = new List<EquipmentPropertyInfo>();
		List<EquipmentPropertyInfo> rest = new List<EquipmentPropertyInfo>(infos);
		for (int i = 0; order != null && i < order.Length; i++)
		{
			int at = rest.FindIndex(info => info.propertyName == order[i].type.ToString());
			if (at >= 0)
			{
				sorted.Add(rest[at]);
				rest.RemoveAt(at);
			}
		}
		sorted.AddRange(rest);
		return sorted.ToArray();
	}

	public static void ShowStats(EquipmentData data, EquipmentStatContainer container)
	{
		if (container != null && data != null)
		{
			container.Show(GetStats(data), null);
		}
	}

	// A quality as the configs spell it ("White", "green" ...).
	public static Quality GetQuality(string quality)
	{
		Quality result;
		if (!string.IsNullOrEmpty(quality) && Enum.TryParse(quality.Trim(), true, out result))
		{
			return result;
		}
		return Quality.Undefined;
	}

	// The config's type (Weapon) against a screen's slot type (WEAPON).
	public static bool IsSameType(rot.net.EquipmentType configType, EquipmentType slotType)
	{
		return string.Equals(configType.ToString(), slotType.ToString(), StringComparison.OrdinalIgnoreCase);
	}
}
