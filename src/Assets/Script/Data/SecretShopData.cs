using System.Collections.Generic;

// The secret shop as the server sends it (in ShopData and when the shop appears): its products and when it appeared.
public class SecretShopData
{
	public string lastTimeAppearInSeconds = "0";
	public List<SecretShopProduct> productsToSold = new List<SecretShopProduct>();
}
