// One reward a defense mode chest may give: its kind ("gold", "gem", "equipment", "hero", "randomcoupon", "randomequipment"),
// the config id of the item, hero or coupon, and the quantity.
public class DefenseModeChestRewardConfig
{
	public string type;
	public int configId;
	public int quantity;
}
