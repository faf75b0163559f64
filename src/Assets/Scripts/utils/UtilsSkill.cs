using drataTo.Utils.Core;

// Utils: a hero's skills and role as the screens show them. Skill names are the config's localization keys
// (skillName); icons follow the atlas naming (icon_skill_<id>, icon_support_<subClass>, icon_role_<role>).
public static partial class Utils
{
	public static string GetPrimarySkillName(PrimarySkillStats stats)
	{
		return Localization.Get(stats.skillName ?? string.Empty);
	}

	public static string GetPrimarySkillIcon(PrimarySkillStats stats, UISprite sprite)
	{
		return "icon_skill_" + (string.IsNullOrEmpty(stats.iconId) ? stats.skillId.ToString() : stats.iconId);
	}

	public static string GetPrimarySkillDesc(PrimarySkillStats stats)
	{
		return Localization.Get((stats.skillName ?? string.Empty) + "_DESC");
	}

	public static string GetActiveSkillIcon(ActiveSkillStats stats, UISprite sprite, int index)
	{
		return "icon_skill_" + stats.skillId;
	}

	public static string GetPassiveSkillName(PassiveSkill2Stats stats)
	{
		return Localization.Get(stats.skillName ?? string.Empty);
	}

	public static string GetPassiveSkillIcon(PassiveSkill2Stats stats, UISprite sprite)
	{
		return "icon_skill_" + stats.skillId;
	}

	public static string GetBonusEffectSkillIcon(PassiveSkillStats stats, UISprite sprite)
	{
		return "icon_skill_" + stats.skillId;
	}

	// A crowd-control effect's icon on a boss: the effect's icon name is its sprite.
	public static string GetBonusEffectSkillIcon(string iconName, UISprite sprite)
	{
		return iconName ?? string.Empty;
	}

	public static string GetSupportSkillName(SupportSkillData data)
	{
		return Localization.Get("SUPPORT_" + (data.subClass ?? string.Empty).ToUpper());
	}

	public static string GetSupportSkillIcon(SupportSkillData data, UISprite sprite)
	{
		return "icon_support_" + (data.subClass ?? string.Empty).ToLower();
	}

	public static string GetSupportSkillDesc(int heroId)
	{
		HeroAdvanceStats stats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroId);
		return stats != null ? Localization.Get("SUPPORT_" + (stats.subClass ?? string.Empty).ToUpper() + "_DESC") : string.Empty;
	}

	public static string GetHeroRole(HeroAdvanceStats stats)
	{
		return stats != null ? Localization.Get("ROLE_" + stats.HEROTYPE.ToString().ToUpper()) : string.Empty;
	}

	public static string GetSupportSpriteName(HeroRoleType role)
	{
		return "icon_role_" + role.ToString().ToLower();
	}

	public static string GetSupportSpriteName(HeroData heroData)
	{
		return GetSupportSpriteName(heroData.GetHeroRoleType());
	}
}
