// The kinds of places a "where to get it" button leads to (the key of a taken place's config row).
public enum TakenPlaceKey
{
	NONE,
	DUNGEON,
	HERO_ITEM,
	SHOP_DRAW,
	TOWER_SHOP,
	ARENA_SHOP,
	SECRET_SHOP,
	CRUSADE_SHOP
}
