// The chest shop's chests, in the order of ShopGeneralData.chestShopData (GoldChest, PremiumChest, VipChest).
public enum ChestType
{
	GOLD = 0,
	PREMIUM = 1,
	VIP = 2
}
