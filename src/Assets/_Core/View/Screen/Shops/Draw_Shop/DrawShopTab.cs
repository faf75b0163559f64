public enum DrawShopTab
{
	Gold,
	Gem,
	Key
}
