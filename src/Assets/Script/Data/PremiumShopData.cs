// The premium (IAP) shop's state as the server sends it: the monthly gem packs bought.
public class PremiumShopData
{
	public rot.net.BoughtMonthlyGem[] boughtMonthlyGems = new rot.net.BoughtMonthlyGem[0];
}
