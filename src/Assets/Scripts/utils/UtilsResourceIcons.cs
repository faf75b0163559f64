using rot.config;
using rot.main.releaseNewHero;

// Utils: the sprites of resources and rewards, named as the icon atlas names them (packgold, dungeonKey,
// icon_<kind>). The sprite argument is the widget that will show it.
public static partial class Utils
{
	public static string GetGoldChest(UISprite sprite) { return "icon_gold_chest"; }

	public static string GetGemPackIcon(UISprite sprite) { return "packgem"; }

	public static string GetGoldPackIcon(UISprite sprite) { return "packgold"; }

	public static string GetDefensePointIcon(UISprite sprite) { return "icon_defense_point"; }

	public static string GetRaidTicketIcon(UISprite sprite) { return "raidTicket"; }

	public static string GetDungeonKeyIcon(UISprite sprite) { return "dungeonKey"; }

	public static string GetArenaKeyIcon(UISprite sprite) { return "pvpKey"; }

	public static string GetTowerKeyIcon(UISprite sprite) { return "towerKey"; }

	public static string GetGPIcon(UISprite sprite) { return "icon_gp"; }

	public static string GetCPIcon(UISprite sprite) { return "icon_cp"; }

	public static string GetLuckyCoinIcon(UISprite sprite) { return "icon_lucky_coin"; }

	public static string GetVipPointIcon(UISprite sprite) { return "icon_vip_point"; }

	public static string GetSocketGemIcon(GemStats stats, UISprite sprite)
	{
		return stats != null ? "icon_socket_gem_" + stats.type.ToString().ToLower() + "_" + stats.grade : string.Empty;
	}

	public static string GetSocketGemQualityBg(int grade)
	{
		return "quality_socket_gem_" + grade;
	}

	public static string GetShardIcon(ShardInfo shard, UISprite sprite)
	{
		return shard != null ? "icon_shard_" + shard.shardID : string.Empty;
	}

	// Sets the material's sprite on the widget.
	public static void GetRelaseHeroMaterialIcon(int materialId, UISprite sprite)
	{
		SetSpriteName(sprite, "icon_material_" + materialId);
	}

	public static string GetHeroCouponIcon(int grade, UISprite sprite)
	{
		return "icon_coupon_hero_" + grade;
	}

	public static string GetItemCouponIcon(int grade, UISprite sprite)
	{
		return "icon_coupon_item_" + grade;
	}

	// A random coupon shows the kind it turns into and its best grade.
	public static string GetCouponIcon(CouponInfo coupon, UISprite sprite)
	{
		return coupon != null ? "icon_coupon_" + (coupon.type ?? string.Empty).ToLower() + "_" + coupon.MaxStar() : string.Empty;
	}

	public static string GetCouponSpriteName(int couponId)
	{
		return "icon_coupon_" + couponId;
	}

	public static string GetCouponBgSpriteName(int star)
	{
		return "coupon_bg_" + star;
	}

	public static string GetEquipmentIconSpriteName(rot.net.EquipmentConfigId config)
	{
		return GetEquipmentIcon(config, null);
	}
}
