using drataTo.Utils.Core;
using rot.config;

// Where a thing can be got, as GoToTakenPlaceManager places: a dungeon of the scenario or of the elite mode (by the
// difficulty's config name, the map and the stage), a tower's floor, and the shops that sell a combine scroll.
public static class TakenPlaceUtils
{
	public static int GetScenarioId(string difficulty, int mapId, int stage)
	{
		return GetDungeonPlace(DungeonMode.NORMAL, difficulty, mapId, stage, GoToTakenPlaceManager.WORLDMAP);
	}

	public static int GetEliteModeId(string difficulty, int mapId, int stage)
	{
		return GetDungeonPlace(DungeonMode.ELITE, difficulty, mapId, stage, GoToTakenPlaceManager.WORLDMAP);
	}

	// A floor is chosen in the tower's own screen: the place is the tower.
	public static int GetTowerId(int towerId, int floor)
	{
		return GoToTakenPlaceManager.TOWER;
	}

	private static int GetDungeonPlace(DungeonMode mode, string difficulty, int mapId, int stage, int fallback)
	{
		DungeonConfig config = Service.Get<ConfigManager>().GetDungeonConfig();
		DifficultInfo difficult = config.GetDifficultByName(difficulty);
		if (difficult == null || stage < 1)
		{
			return fallback;
		}
		DungeonInfo[] dungeons = config.GetDungeons(mode, mapId, difficult.id, stage);
		return dungeons != null && dungeons.Length >= stage ? GoToTakenPlaceManager.DungeonPlace(dungeons[stage - 1].id) : fallback;
	}

	public static void ScrollPlaceInSecretShop(int scrollId, ref int placeId, ref string name, ref bool isOpened)
	{
		placeId = GoToTakenPlaceManager.SECRET_SHOP;
		name = Localization.Get("SECRET_SHOP");
		isOpened = Sells(Service.Get<ConfigManager>().GetSecretShopConfig().secretProducts.Values, scrollId);
	}

	public static void ShopChestPlace(int scrollId, ref int placeId, ref string name, ref bool isOpened)
	{
		placeId = GoToTakenPlaceManager.SHOP_DRAW;
		name = Localization.Get("SHOP_CHEST");
		isOpened = true;
	}

	public static void ScrollPlaceInArenaShop(int scrollId, ref int placeId, ref string name, ref bool isOpened)
	{
		placeId = GoToTakenPlaceManager.ARENA_SHOP;
		name = Localization.Get("ARENA_SHOP");
		isOpened = Sells(Service.Get<ConfigManager>().GetArenaShopConfig().GetArenaProducts(), scrollId);
	}

	private static bool Sells(System.Collections.Generic.IEnumerable<ShopItemProductInfo> products, int scrollId)
	{
		foreach (ShopItemProductInfo product in products)
		{
			if (product.configId == scrollId && "scroll".Equals(product.type, System.StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}
		}
		return false;
	}
}
