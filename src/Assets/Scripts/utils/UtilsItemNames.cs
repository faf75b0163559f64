using drataTo.Utils.Core;
using rot.config;
using rot.net;
using rot.main.releaseNewHero;

// Utils: the names the screens show for items, maps and formations. Names are localization keys: the config's
// name where it has one, else a key made of the kind and the id (SCROLL_<id>, SHARD_<id>, FORMATION_<id> ...).
public static partial class Utils
{
	private static ConfigManager Configs
	{
		get { return Service.Get<ConfigManager>(); }
	}

	public static string GetEquipmentName(EquipmentConfigId config)
	{
		if (config == null)
		{
			return string.Empty;
		}
		return Localization.Get("EQUIPMENT_QUALITY_" + config.quality.ToString().ToUpper()) + " " + GetEquipmentType(config);
	}

	public static string GetEquipmentType(EquipmentConfigId config)
	{
		return config != null ? Localization.Get("EQUIPMENT_TYPE_" + config.type.ToString().ToUpper()) : string.Empty;
	}

	// The colour of an equipment's name follows its quality.
	public static TextFormatData GetEquipmentNameFormatData(Quality quality)
	{
		switch (quality)
		{
			case Quality.Green: return new TextFormatData(new UnityEngine.Color(0.28f, 0.89f, 0f, 1f), LabelType.ALL_UPPER);
			case Quality.Blue: return new TextFormatData(new UnityEngine.Color(0.2f, 0.6f, 1f, 1f), LabelType.ALL_UPPER);
			case Quality.Purple: return new TextFormatData(new UnityEngine.Color(0.75f, 0.3f, 1f, 1f), LabelType.ALL_UPPER);
			case Quality.Orange: return new TextFormatData(new UnityEngine.Color(1f, 0.6f, 0.1f, 1f), LabelType.ALL_UPPER);
			default: return new TextFormatData(UnityEngine.Color.white, LabelType.ALL_UPPER);
		}
	}

	private static CombineScrollInfo GetScrollInfo(int scrollId)
	{
		return Configs.GetCombineScrollConfig().GetCombineScrollInfo(scrollId);
	}

	public static string GetScrollShortName(int scrollId)
	{
		CombineScrollInfo info = GetScrollInfo(scrollId);
		return info != null && !string.IsNullOrEmpty(info.name) ? Localization.Get(info.name) : Localization.Get("SCROLL_" + scrollId);
	}

	public static string GetScrollTitle(int scrollId)
	{
		return Localization.Get("SCROLL");
	}

	public static string GetScrollFullName(int scrollId)
	{
		return GetScrollShortName(scrollId) + " " + GetScrollTitle(scrollId);
	}

	public static string GetScrollDescription(int scrollId)
	{
		return Localization.Get("SCROLL_DESC_" + scrollId);
	}

	// A scroll's frame has the quality of the lowest grade it summons.
	public static string GetScrollBgQuality(int scrollId)
	{
		HeroAdvanceStats stats = FindHero(InventoryTools.ScrollSummonMinHero(scrollId));
		return GetHeroQualityBg(stats != null ? stats.grade : 1);
	}

	public static string GetSocketGemName(GemStats stats)
	{
		if (stats == null)
		{
			return string.Empty;
		}
		return Localization.Get("SOCKET_GEM_" + stats.type.ToString().ToUpper()) + " " + Localization.Get("LV") + "." + stats.grade;
	}

	public static string GetSocketGemName(int gemId)
	{
		return GetSocketGemName(Configs.GetGemConfig().GetGemStats(gemId));
	}

	public static string GetShardName(int shardId)
	{
		return Localization.Get("SHARD_" + shardId);
	}

	public static string GetRandomCouponName(int couponId)
	{
		return Localization.Get("RANDOM_COUPON_" + couponId);
	}

	public static string GetRandomCouponName(CouponInfo coupon)
	{
		return coupon != null ? GetRandomCouponName(coupon.id) : string.Empty;
	}

	public static string GetReleaseNewHeroMaterialName(int materialId)
	{
		ReleaseNewHeroMaterialInfo info = Configs.GetReleaseNewHeroConfig().GetMaterialInfo(materialId);
		return info != null ? Localization.Get(info.name) : string.Empty;
	}

	public static string GetMapName(int mapId)
	{
		MapInfo map = Configs.GetDungeonConfig().GetMap(mapId);
		return map != null ? Localization.Get(map.name) : string.Empty;
	}

	public static string GetStageName(int dungeonId)
	{
		DungeonInfo dungeon = Configs.GetDungeonConfig().GetDungeon(dungeonId);
		return dungeon != null ? Localization.Get(dungeon.name) : string.Empty;
	}

	public static string GetTowerName(int towerId)
	{
		return Localization.Get("TOWER_NAME_" + towerId);
	}

	// A tower floor's id counts its floors last (…001 is the first floor).
	public static string GetFloorName(int floorId)
	{
		return Localization.Get("FLOOR") + " " + (floorId % 1000);
	}

	public static string GetDifficultyName(MapDifficulty difficulty)
	{
		return Localization.Get(difficulty.ToString().ToUpper());
	}

	// The config names a difficulty by its key ("NORMAL", "HARD" ...).
	public static string GetDifficultNameFromConfigName(string configName)
	{
		return string.IsNullOrEmpty(configName) ? string.Empty : Localization.Get(configName.ToUpper());
	}

	public static string GetFormationName(int formationId)
	{
		return Localization.Get("FORMATION_" + formationId);
	}

	public static string GetFormationDescription(int formationId)
	{
		return Localization.Get("FORMATION_DESC_" + formationId);
	}

	public static string GetHeroTitle(int heroId)
	{
		HeroAdvanceStats stats = FindHero(heroId);
		return stats != null ? GetHeroGradeText(stats.grade) : string.Empty;
	}

	public static string GetHeroClassTitle(HeroData heroData)
	{
		return heroData != null ? Localization.Get("HERO_CLASS_" + heroData.HeroAdvanceStats.HEROTYPE.ToString().ToUpper()) : string.Empty;
	}

	public static string GetHeroClassSpriteName(HeroData heroData)
	{
		return heroData != null ? "icon_class_" + heroData.HeroAdvanceStats.HEROTYPE.ToString().ToLower() : string.Empty;
	}
}
