using System;
using System.Collections.Generic;
using System.Reflection;

// Utils: stats (ability sets carried onto each other, skill level-up changes).
public static partial class Utils
{
	// Carries each stat of the source onto the target the way its TransferType says, and returns the target.
	public static EntityAbilities TransferData(AbsTransferDataParameter parameter)
	{
		EntityAbilities target = parameter.target;
		target.valueWithAttributeName = new Dictionary<string, object>();
		target.GetTransferItems();
		foreach (AbsAbilities.TransferItem item in parameter.source.GetTransferItems())
		{
			object current;
			target.valueWithAttributeName.TryGetValue(item.attributeName, out current);
			switch (item.type)
			{
				case TransferType.PLUS:
					target.valueWithAttributeName[item.attributeName] = Add(current, parameter.Plus(item.value, current));
					break;
				case TransferType.PLUS_PERCENT:
					target.valueWithAttributeName[item.attributeName] = Add(current, parameter.PlusPercent(item.value, current));
					break;
				case TransferType.MINUS_PERCENT:
					target.valueWithAttributeName[item.attributeName] = Add(current, parameter.MinusPercent(item.value, current));
					break;
				case TransferType.STRING:
					if (item.value is string && !string.IsNullOrEmpty((string)item.value) && string.IsNullOrEmpty(current as string))
					{
						target.valueWithAttributeName[item.attributeName] = item.value;
					}
					break;
				case TransferType.SKILL:
					List<NewEquipmentSkillStat> skills = new List<NewEquipmentSkillStat>();
					if (current is List<NewEquipmentSkillStat>) skills.AddRange((List<NewEquipmentSkillStat>)current);
					if (item.value is List<NewEquipmentSkillStat>) skills.AddRange((List<NewEquipmentSkillStat>)item.value);
					target.valueWithAttributeName[item.attributeName] = skills;
					break;
			}
		}
		target.Map2Properties();
		return target;
	}

	private static object Add(object a, object b)
	{
		if (a == null) return b is int ? (double)(int)b : b;
		if (b == null) return a;
		return Convert.ToDouble(a) + Convert.ToDouble(b);
	}

	public static object GetPropertyValue(PropertyInfo property, object target)
	{
		return property.GetValue(target, null);
	}

	// For each level after the first, the stats whose value changes from the level before, with the change.
	public static Dictionary<int, List<SkillLevelUpStatChange>> GetSkillLevelUpStatChange(SkillStatChangeComparerParameter[] parameters)
	{
		Dictionary<int, List<SkillLevelUpStatChange>> result = new Dictionary<int, List<SkillLevelUpStatChange>>();
		for (int p = 0; p < parameters.Length; p++)
		{
			double[] values = parameters[p].value;
			if (values == null)
			{
				continue;
			}
			for (int i = 1; i < values.Length; i++)
			{
				double change = values[i] - values[i - 1];
				if (change == 0)
				{
					continue;
				}
				int level = i + 1;
				List<SkillLevelUpStatChange> list;
				if (!result.TryGetValue(level, out list))
				{
					list = new List<SkillLevelUpStatChange>();
					result[level] = list;
				}
				list.Add(new SkillLevelUpStatChange(level, parameters[p].type, change));
			}
		}
		return result;
	}
}
