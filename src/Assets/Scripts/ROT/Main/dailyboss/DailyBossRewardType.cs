/*
 * Five daily boss reward kinds, GOLD at 0 through ACCESSORY at 4.
 */
namespace rot.main.dailyboss {
	public enum DailyBossRewardType
	{
		GOLD,
		HERO,
		WEAPON,
		ARMOR,
		ACCESSORY
	}
}
