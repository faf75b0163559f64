/*
 * Data holder for a tower battle's end reply: gold and clover as strings, gem count, win flag,
 * first-time and normal rewards, event drops, and second VIP point, data and promotion rewards.
 */
using Assets.Scripts.net.model.userdata;

public class RecTowerEnd : BaseRecModel
{
    public string currentGold;
    public int currentGem;
    public string currentClover;
    public bool result;
    public rot.net.model.ItemInfo[] firstTimeRewards;
    public rot.net.model.ItemInfo[] rewards;
    public rot.net.model.ItemInfo[] eventDrops;
    public int addedSecondVipPoint;
    public SecondVipData secondVipData;
    public SecondVipPromotionRewardsByLevel[] secondVipPromotionRewards;
}
