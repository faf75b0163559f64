using System;
using drataTo.Utils.Core;

// Utils: a hero's names, sprites and power as the screens show them. Names are localization keys from the hero
// config (HeroAdvanceStats.name); sprites follow the atlas naming (icon_hero_<id>, quality_<grade>, star_<grade>).
public static partial class Utils
{
	private static HeroAdvanceStats FindHero(int heroId)
	{
		return Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroId);
	}

	public static string GetHeroShortName(int heroId)
	{
		HeroAdvanceStats stats = FindHero(heroId);
		return stats != null ? Localization.Get(stats.name) : string.Empty;
	}

	public static string GetHeroFullName(HeroAdvanceStats stats)
	{
		return stats != null ? Localization.Get(stats.name) + " " + GetHeroGradeText(stats.grade) : string.Empty;
	}

	public static string GetHeroFullName(int heroId)
	{
		return GetHeroFullName(FindHero(heroId));
	}

	public static string GetHeroFullName(HeroData heroData)
	{
		return GetHeroFullName(heroData.HeroAdvanceStats);
	}

	private static string GetHeroGradeText(int grade)
	{
		return new string('*', Math.Max(0, grade));
	}

	public static string GetHeroIcon(HeroAdvanceStats stats, UISprite sprite)
	{
		return stats != null ? "icon_hero_" + stats.id : string.Empty;
	}

	public static string GetHeroQualityBg(int grade)
	{
		return "quality_" + grade;
	}

	public static string GetHeroQualityBg(int grade, UISprite sprite)
	{
		return GetHeroQualityBg(grade);
	}

	public static string GetStarIcon(int grade)
	{
		return "star_" + grade;
	}

	public static string GetHeroStarSpriteName(int grade)
	{
		return GetStarIcon(grade);
	}

	public static string GetHeroStarSpriteName(HeroAdvanceStats stats)
	{
		return GetStarIcon(stats != null ? stats.grade : 0);
	}

	public static string GetHeroStarSpriteName(HeroData heroData)
	{
		return GetStarIcon(heroData.grade);
	}

	public static string GetHeroLv(HeroData heroData)
	{
		return GetHeroLv(heroData.lv);
	}

	public static string GetHeroLv(HeroCollectData heroCollectData)
	{
		return GetHeroLv(heroCollectData.lv);
	}

	public static string GetHeroLv(int level)
	{
		return Localization.Get("LV") + "." + level;
	}

	public static string GetHeroEnchantWithColor(int enchantLv)
	{
		return enchantLv > 0 ? "[00ff00]+" + enchantLv + "[-]" : string.Empty;
	}

	// A hero's power: its total attack, defense and hp weighted, plus what its upgrade adds (the enchanted stats
	// count again at a tenth). The role does not change the weights.
	public static int GetPower(EntityAbilities total, EntityAbilities withEnchant, HeroRoleType role)
	{
		double power = total.atkPW * 2 + total.defPW * 1.5 + total.maxHp * 0.2;
		if (withEnchant != null)
		{
			power += (withEnchant.atkPW * 2 + withEnchant.defPW * 1.5 + withEnchant.maxHp * 0.2) * 0.1;
		}
		return (int)Math.Round(power);
	}

	public static rot.net.EquipmentConfigId GetEquipmentConfigId(int configId)
	{
		return Service.Get<ConfigManager>().GetIEquipmentConfig().GetEquipmentConfigId(configId);
	}

	// The ambience of a tower of devils (towers 1 and 2 have their own).
	public static UISfx GetTowerAmbience(int towerId)
	{
		return towerId == 2 ? UISfx.AMBIENCE_TOWER_2 : UISfx.AMBIENCE_TOWER_1;
	}

	public static string GetCloverIcon(UISprite sprite)
	{
		return "icon_clover";
	}

	public static string GetGuildCoinIcon(UISprite sprite)
	{
		return "icon_guild_coin";
	}
}
