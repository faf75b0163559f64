using System.Collections.Generic;
using rot.net;

// The player's shop state as the server sends it: what was bought how often, and the trial items left.
public class ShopData
{
	public const int DEFENSE_MODE_BUY_PLAY_CHANCE = 30000001;

	public BoughtProductData[] boughtProductDatas = new BoughtProductData[0];
	public TrialItemData[] trialItemDatas = new TrialItemData[0];
	public SecretShopData secretShopData = new SecretShopData();
	public PremiumShopData premiumShopData = new PremiumShopData();

	public BoughtProductData GetBoughtProductData(int itemId)
	{
		if (boughtProductDatas == null)
		{
			return null;
		}
		for (int i = 0; i < boughtProductDatas.Length; i++)
		{
			if (boughtProductDatas[i].itemId == itemId)
			{
				return boughtProductDatas[i];
			}
		}
		return null;
	}
}

public class TrialItemData
{
	public int itemId;
	public int remainingTrials;
	public int maxTrials;
	public KeyData keyData;

	// Uses free trials: each one used comes back resetTime seconds after the last one due (keyData's recovery time).
	public void Consume(int count, long resetTime, long now)
	{
		remainingTrials = System.Math.Max(0, remainingTrials - count);
		if (keyData == null)
		{
			return;
		}
		long fullyRecovered;
		if (!long.TryParse(keyData.fullyRecoveredTime, out fullyRecovered) || fullyRecovered < now)
		{
			fullyRecovered = now;
		}
		keyData.fullyRecoveredTime = (fullyRecovered + count * resetTime).ToString();
	}
}
