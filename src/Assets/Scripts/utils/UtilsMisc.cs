using System;
using System.Reflection;
using drataTo.Utils.Core;
using rot.effectEditor;
using rot.net;
using UnityEngine;

// Utils: skill texts, the hero screens' containers, prices, language and a few services the commands reach.
public static partial class Utils
{
	private const string UI_PREFAB_PATH = "UIPrefabs/";

	public static string GetActiveSkillName(ActiveSkillStats stats, int index)
	{
		return stats != null ? Localization.Get(stats.skillName ?? string.Empty) : string.Empty;
	}

	// A skill's description: its localized text with the level's power (in percent) put in.
	public static string GetActiveSkilDesc(int heroId, int level)
	{
		ActiveSkillStats stats = new HeroData(heroId).HeroActiveSkill;
		return stats != null ? SkillDesc(stats.skillName, stats.skillPower, level) : string.Empty;
	}

	public static string GetPassiveSkillDesc(PassiveSkill2Stats stats, int level)
	{
		return stats != null ? SkillDesc(stats.skillName, stats.skillPower, level) : string.Empty;
	}

	private static string SkillDesc(string skillName, double[] power, int level)
	{
		string text = Localization.Get((skillName ?? string.Empty) + "_DESC");
		if (power == null || power.Length == 0)
		{
			return text;
		}
		double value = power[Mathf.Clamp(level - 1, 0, power.Length - 1)];
		return text.Replace("{0}", Math.Round(value * 100).ToString());
	}

	// What the next level of the hero's skill changes ("Power +5%, Cooldown -1s").
	public static string GetSkillLevelUpStatChangeDesc(SKillBaseInfoType type, HeroData heroData)
	{
		return GetSkillLevelUpStatChangeDesc(type, heroData, GetSkillLevel(type, heroData) + 1);
	}

	// What reaching this level of the hero's skill changed.
	public static string GetSkillLevelUpStatChangeDesc(SKillBaseInfoType type, HeroData heroData, int level)
	{
		System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<SkillLevelUpStatChange>> changes = null;
		switch (type)
		{
			case SKillBaseInfoType.ACTIVE: changes = heroData.HeroActiveSkill != null ? heroData.HeroActiveSkill.LevelUpStatChange() : null; break;
			case SKillBaseInfoType.PASSIVE: changes = heroData.HeroPassiveSkill != null ? heroData.HeroPassiveSkill.LevelUpStatChange() : null; break;
			case SKillBaseInfoType.PRIMARY: changes = heroData.HeroPrimarySkill3 != null ? heroData.HeroPrimarySkill3.LevelUpStatChange() : null; break;
		}
		System.Collections.Generic.List<SkillLevelUpStatChange> list;
		if (changes == null || !changes.TryGetValue(level, out list))
		{
			return string.Empty;
		}
		System.Text.StringBuilder text = new System.Text.StringBuilder();
		for (int i = 0; i < list.Count; i++)
		{
			if (text.Length > 0)
			{
				text.Append("\n");
			}
			SkillLevelUpStatChange change = list[i];
			bool percent = change.type != SkillLevelUpType.CoolDown && change.type != SkillLevelUpType.Duration;
			double value = percent ? Math.Round(change.value * 100, 1) : Math.Round(change.value, 1);
			text.Append(Localization.Get("SKILL_LEVEL_UP_" + change.type.ToString().ToUpper())).Append(" ")
				.Append(value >= 0 ? "+" : string.Empty).Append(value).Append(percent ? "%" : "s");
		}
		return text.ToString();
	}

	private static int GetSkillLevel(SKillBaseInfoType type, HeroData heroData)
	{
		switch (type)
		{
			case SKillBaseInfoType.ACTIVE: return heroData.ActiveSkillLevel;
			case SKillBaseInfoType.PASSIVE: return heroData.PassiveSkillLevel;
			case SKillBaseInfoType.PRIMARY: return heroData.PrimarySkillLevel;
			default: return 1;
		}
	}

	public static string GetHeroEnchant(HeroData heroData)
	{
		return heroData != null && heroData.enchantLv > 0 ? "+" + heroData.enchantLv : string.Empty;
	}

	// "100icon_gem 50icon_gold": the label shows each currency's icon after its amount.
	public static string GetShopItemPriceWithIcon(rot.config.ShopItemProductInfo item)
	{
		System.Text.StringBuilder text = new System.Text.StringBuilder();
		AppendPrice(text, item.gem, "icon_gem");
		AppendPrice(text, item.gold, "icon_gold");
		AppendPrice(text, item.gp, "icon_gp");
		AppendPrice(text, item.cp, "icon_cp");
		AppendPrice(text, item.dp, "icon_defense_point");
		AppendPrice(text, item.guildCoin, "icon_guild_coin");
		AppendPrice(text, item.clover, "icon_clover");
		return text.ToString();
	}

	private static void AppendPrice(System.Text.StringBuilder text, int amount, string icon)
	{
		if (amount > 0)
		{
			text.Append(text.Length > 0 ? " " : string.Empty).Append(NumberFormat(amount)).Append(icon);
		}
	}

	private static T InstantiateInto<T>(UIWidget anchor, string prefabName) where T : Component
	{
		GameObject prefab = Resources.Load<GameObject>(UI_PREFAB_PATH + prefabName);
		GameObject go;
		if (prefab != null)
		{
			go = NGUITools.AddChild(anchor.gameObject, prefab);
		}
		else
		{
			go = new GameObject(prefabName);
			go.transform.parent = anchor.gameObject.transform;
		}
		T component = go.GetComponent<T>();
		return component != null ? component : go.AddComponent<T>();
	}

	public static EquipmentStatContainer InstantiateEquipmentStatContainer(UIWidget anchor)
	{
		EquipmentStatContainer container = InstantiateInto<EquipmentStatContainer>(anchor, "EquipmentStatContainer");
		container.Init(anchor);
		return container;
	}

	public static HeroDetailsContainer InstantiateHeroDetailsContainer(UIWidget anchor)
	{
		return InstantiateInto<HeroDetailsContainer>(anchor, "HeroDetailsContainer");
	}

	public static HeroInfoOverviewContainer InstantiateHeroInfoOverviewContainer(UIWidget anchor)
	{
		return InstantiateInto<HeroInfoOverviewContainer>(anchor, "HeroInfoOverviewContainer");
	}

	public static HeroInfoSkillDetailContainer InstantiateHeroInfoSkillDetailContainer(UIWidget anchor)
	{
		return InstantiateInto<HeroInfoSkillDetailContainer>(anchor, "HeroInfoSkillDetailContainer");
	}

	public static HeroSkillLevelUpStatView InstantiateHeroSkillLevelUpStatView(UIWidget anchor)
	{
		HeroSkillLevelUpStatView view = InstantiateInto<HeroSkillLevelUpStatView>(anchor, "HeroSkillLevelUpStatView");
		view.Init(anchor);
		return view;
	}

	// The language the player chose (Localization's language name), English when it is none of the game's.
	public static LanguageType GetCurrentLanguageType()
	{
		LanguageType type;
		string language = (Localization.language ?? string.Empty).Replace(" ", string.Empty);
		return Enum.TryParse(language, true, out type) ? type : LanguageType.English;
	}

	public static IIngameIntroData GetIngameIntroData(Publisher publisher)
	{
		switch (publisher)
		{
			case Publisher.CHINESE: return new ChineseIngameIntroData();
			case Publisher.THAILAND: return new ThailandIngameIntroData();
			default: return new DefaultIngameIntroData();
		}
	}

	// The game's connection to its server (the connector the main context holds).
	public static ROTConnector GetRotConnector()
	{
		UnityEngine.Object[] connectors = UnityEngine.Object.FindObjectsOfType(typeof(ROTConnector));
		return connectors.Length > 0 ? (ROTConnector)connectors[0] : null;
	}

	// Gives a skill routine the settings of its effect data: each field of the data that the routine's type has by the
	// same name and a fitting type.
	public static void TransferSkillParameter(SkillEffectData3 data, object routine, Type routineType)
	{
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		foreach (FieldInfo source in data.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			for (Type t = routineType; t != null; t = t.BaseType)
			{
				FieldInfo target = t.GetField(source.Name, flags | BindingFlags.DeclaredOnly);
				if (target != null)
				{
					if (target.FieldType.IsAssignableFrom(source.FieldType))
					{
						target.SetValue(routine, source.GetValue(data));
					}
					break;
				}
			}
		}
	}
}
