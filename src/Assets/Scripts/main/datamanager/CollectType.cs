// The kinds of things a player collects in the inventory.
public enum CollectType
{
	HERO,
	EQUIPMENT,
	SHARD,
	SOCKET_GEM,
	COMBINE_SCROLL,
	RELEASE_HERO_MATERIAL
}
