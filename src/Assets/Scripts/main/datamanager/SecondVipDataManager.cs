using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.config;

// Keeps the VIP promotion rewards the player got until the VIP promotion gift popup shows them, and the VIP point
// each gem buys (the config's "Gem" mode).
public class SecondVipDataManager
{
	private readonly List<SecondVipPromotionRewardsByLevel> rewards = new List<SecondVipPromotionRewardsByLevel>();

	public SecondVipDataManager()
	{
		Service.Set<SecondVipDataManager>(this);
	}

	public void AddRewards(SecondVipPromotionRewardsByLevel[] promotionRewards)
	{
		if (promotionRewards != null)
		{
			rewards.AddRange(promotionRewards);
		}
	}

	public bool HasRewards()
	{
		return rewards.Count > 0;
	}

	// Gems needed for one VIP point.
	public float GetVpConvertToGemRate()
	{
		VipPointByModeInfo[] infos = Service.Get<ConfigManager>().GetSecondVipConfig().GetVipPointByMode(VipPointByModeType.Gem);
		if (infos == null || infos.Length == 0 || infos[0].vipPoint <= 0)
		{
			return 1f;
		}
		return 1f / infos[0].vipPoint;
	}
}
