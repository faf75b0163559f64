/*
 * Defines data shapes for the second chest shop. The product type extends ShopItemProductInfo with
 * tab, star range, sale type, background and free-trial fields. Gold bundle, bonus and preview
 * records are filled from config.
 */
namespace rot.config
{
	public class ShopChestSecondItemProductInfo : ShopItemProductInfo
	{
		public ShopChestSecondItemProductInfo(){}

		public ShopChestSecondTabType tab { get; set; }
		public int minStar { get; set; }
		public int maxStar { get; set; }
		public ShopChestSecondSaleType saleType { get; set; }
		public int bgType { get; set; }
		public int freeTrial { get; set; }
	}

	public class ShopChestSecondGoldBundleValue
	{
		public ShopChestSecondGoldBundleValue(){}

		public int id { get; set; }
		public int baseGold { get; set; }
		public int bonus { get; set; }
	}

	/// <summary>
	/// productId ties a bonus to a chest product; GetBonus matches on this field, not on id.
	/// </summary>
	public class ShopChestSecondBonusInfo
	{
		public ShopChestSecondBonusInfo(){}

		public int id { get; set; }
		public int productId { get; set; }
		public string type { get; set; }
		public int configId { get; set; }
		public int quantity { get; set; }
	}

	/// <summary>
	/// configIds stays null unless set; GetPreviewInfoByType supplies an empty array when no entry
	/// is found.
	/// </summary>
	public class ShopChestSecondPreviewInfo
	{
		public ShopChestSecondPreviewInfo(){}

		public int[] configIds { get; set; }
	}
}
