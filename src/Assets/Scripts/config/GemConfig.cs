using System.Collections.Generic;

namespace rot.config
{
	// Which gems an equipment socket takes: gems are made for one kind of equipment.
	public enum GemType
	{
		WEAPON,
		ARMOR,
		ACCESSORY
	}

	// One socket gem: its grade and kind, and the option (effect) it carries with its chance, value, duration and cooldown.
	public class GemStats : AbsAbilities
	{
		public int id { get; set; }
		public int grade { get; set; }
		public GemType type { get; set; }
		public int option { get; set; }
		public double optionChance { get; set; }
		public double optionValue { get; set; }
		public double optionDuration { get; set; }
		public double optionCooldown { get; set; }

		[Abilities("atkPw", TransferType.PLUS, true)]
		public double atkPw { get; set; }

		[Abilities("defPw", TransferType.PLUS, true)]
		public double defPw { get; set; }

		[Abilities("maxHP", TransferType.PLUS, true)]
		public double maxHP { get; set; }

		protected override void Properties2Map()
		{
			AddTransferData("atkPw", TransferType.PLUS, atkPw, false);
			AddTransferData("defPw", TransferType.PLUS, defPw, false);
			AddTransferData("maxHP", TransferType.PLUS, maxHP, false);
		}
	}

	// A gem option: the effect script the battle runs and the text that describes it.
	public class GemOption
	{
		public int id { get; set; }
		public string script { get; set; }
		public string localizationKey { get; set; }
		public int multiple { get; set; }
	}

	public class GemPrice
	{
		public int grade { get; set; }
		public int sellPrice { get; set; }
	}

	public class GemRule
	{
		public EquipmentType equipmentType { get; set; }
		public GemType gemType { get; set; }
	}

	// The socket gems' static data: stats by gem id, options by option id, sell prices by grade, and the
	// rules that say which gem kind fits each equipment kind.
	public class GemConfig
	{
		public Dictionary<string, GemStats> stats = new Dictionary<string, GemStats>();
		public Dictionary<string, GemOption> options = new Dictionary<string, GemOption>();
		public Dictionary<string, GemPrice> prices = new Dictionary<string, GemPrice>();
		public Dictionary<string, GemRule> rules = new Dictionary<string, GemRule>();

		public GemStats GetGemStats(int id)
		{
			GemStats result;
			stats.TryGetValue(id.ToString(), out result);
			return result;
		}

		public GemOption GetGemOption(int id)
		{
			GemOption result;
			options.TryGetValue(id.ToString(), out result);
			return result;
		}

		public GemPrice GetGemPrice(int grade)
		{
			foreach (GemPrice price in prices.Values)
			{
				if (price.grade == grade) return price;
			}
			return new GemPrice { grade = grade };
		}

		public GemRule GetRuleByEquipment(EquipmentType type)
		{
			foreach (GemRule rule in rules.Values)
			{
				if (rule.equipmentType == type) return rule;
			}
			return new GemRule { equipmentType = type, gemType = (GemType)(int)type };
		}
	}
}
