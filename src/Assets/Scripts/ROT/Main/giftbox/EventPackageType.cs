/*
 * Three event package tiers, BASIC_PACK at 0 through ADVANCED_PACK at 2.
 */
namespace rot.main.giftbox {
	public enum EventPackageType
	{
		BASIC_PACK,
		STANDARD_PACK,
		ADVANCED_PACK
	}
}
