using rot.net;
using UnityEngine;

// Utils: item sprites as the screens set them, named like the hero ones (icon_<kind>_<id>, quality_<grade>,
// star_<grade>): equipment, scrolls, coupons.
public static partial class Utils
{
	public static void SetSpriteName(UISprite sprite, string spriteName)
	{
		if (sprite != null)
		{
			sprite.spriteName = spriteName;
		}
	}

	public static string GetCouponBg(int grade, UISprite sprite)
	{
		return "coupon_bg_" + grade;
	}

	public static string GetEquipmentIcon(EquipmentConfigId config, UISprite sprite)
	{
		return config != null ? "icon_equipment_" + config.type.ToString().ToLower() + "_" + config.grade : string.Empty;
	}

	public static string GetEquipmentQualityBg(Quality quality)
	{
		return "quality_equipment_" + quality.ToString().ToLower();
	}

	public static string GetEquipmentQualityBg(EquipmentConfigId config)
	{
		return GetEquipmentQualityBg(config != null ? config.quality : Quality.White);
	}

	public static string GetEquipmentQualityBg(EquipmentConfigId config, UISprite sprite)
	{
		return GetEquipmentQualityBg(config);
	}

	public static string GetEquipmenStarIcon(EquipmentConfigId config)
	{
		return GetStarIcon(config != null ? config.grade : 0);
	}

	public static string GetScrollIcon(int scrollId, UISprite sprite)
	{
		return "icon_scroll_" + scrollId;
	}

	public static int GetHeroGrade(HeroCollectData hero)
	{
		HeroAdvanceStats stats = hero != null ? FindHero(hero.ID) : null;
		return stats != null ? stats.grade : 0;
	}

	// Two positions closer than `distance` on the ground (height ignored).
	public static bool IsSamePoint(Vector3 a, Vector3 b, float distance)
	{
		float dx = a.x - b.x;
		float dz = a.z - b.z;
		return dx * dx + dz * dz <= distance * distance;
	}
}
