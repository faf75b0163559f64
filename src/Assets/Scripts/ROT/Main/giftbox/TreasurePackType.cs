/*
 * Two monthly treasure pack kinds; NORMAL_MONTHLY is 0 and the default value.
 */
namespace rot.main.giftbox {
	public enum TreasurePackType
	{
		NORMAL_MONTHLY,
		PREMIUM_MONTHLY
	}
}
