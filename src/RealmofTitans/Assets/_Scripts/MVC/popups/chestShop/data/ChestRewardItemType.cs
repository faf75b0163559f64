// What a chest of the chest shop may give (ChestItemInfo keeps it as its int).
public enum ChestRewardItemType
{
	HERO,
	EQUIPMENT,
	SCROLL,
	GOLD,
	GEM
}
