using drataTo.Utils.Core;
using rot.config;
using rot.net;

namespace rot.main.giftbox
{
	// The special treasure (monthly gem) packs: their products in the premium shop and which ones the player
	// holds (UserData.shopData.premiumShopData.boughtMonthlyGems) while their days last.
	public class GiftBoxEventDataManager
	{
		public GiftBoxEventDataManager()
		{
			Service.Set<GiftBoxEventDataManager>(this);
		}

		private static int GetProductId(TreasurePackType type)
		{
			return type == TreasurePackType.PREMIUM_MONTHLY ? PremiumProductInfo.PREMIUM_MONTHLY_PACKAGE_ID : PremiumProductInfo.NORMAL_MONTHLY_PACKAGE_ID;
		}

		public PremiumProductInfo GetPremiumProductInfoByTreasurePackType(TreasurePackType type)
		{
			return Service.Get<ConfigManager>().GetPremiumShopConfig().GetPremiumProductInfoById(GetProductId(type));
		}

		public PremiumProductValueInfo GetPremiumProductValueInfoByTreasurePackType(TreasurePackType type)
		{
			return Service.Get<ConfigManager>().GetPremiumShopConfig().GetValueByProductId(GetProductId(type));
		}

		public BoughtMonthlyGem GetBoughtMonthlyGem(TreasurePackType type)
		{
			UserData userData = Service.Get<UserData>();
			if (userData == null || userData.shopData == null || userData.shopData.premiumShopData == null)
			{
				return null;
			}
			BoughtMonthlyGem[] bought = userData.shopData.premiumShopData.boughtMonthlyGems;
			int productId = GetProductId(type);
			for (int i = 0; bought != null && i < bought.Length; i++)
			{
				if (bought[i] != null && bought[i].productId == productId)
				{
					return bought[i];
				}
			}
			return null;
		}

		// A pack counts as held until its last day's gems are received.
		public bool HasBoughtTreasurePack(TreasurePackType type)
		{
			BoughtMonthlyGem bought = GetBoughtMonthlyGem(type);
			if (bought == null)
			{
				return false;
			}
			PremiumProductValueInfo value = GetPremiumProductValueInfoByTreasurePackType(type);
			return value == null || bought.LastDayReceiveSinceBought < value.duration;
		}

		public bool HasBoughtOneTreasurePack()
		{
			return HasBoughtTreasurePack(TreasurePackType.NORMAL_MONTHLY) || HasBoughtTreasurePack(TreasurePackType.PREMIUM_MONTHLY);
		}
	}
}
