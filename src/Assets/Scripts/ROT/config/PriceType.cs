/*
 * Currency kinds from GOLD at 0 through GP at 4, in declaration order.
 */
namespace rot.config {
	public enum PriceType {
		GOLD = 0,
		GEM,
		REALMONEY,
		CLOVER,
		GP,
	}
}
