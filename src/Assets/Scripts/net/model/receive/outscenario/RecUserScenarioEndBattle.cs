/*
 * Reply after a scenario battle, holding rewards, stars, duration, hero experience, chest and
 * event rewards, and VIP data. Gold and user experience arrive as strings and are parsed to long
 * only when asked for.
 */
using Assets.Scripts.net.model.userdata;
using System.Collections.Generic;

public class RecUserScenarioEndBattle : BaseRecModel
{
    public rot.net.model.ItemInfo[] victoryRewards;
    public int battleDuration;
    public int star;
    public string goldAmount;
    public string userExpAmount;
    public Dictionary<string, int[]> heroExp;
    public rot.net.model.ItemInfo pickupReward;
    public ScenarioStarChest[] receivedScenarioStarChests;
    public rot.net.model.ItemInfo[] eventDrops;
    public rot.net.model.ItemInfo[] dungeonCompletionGiftRewards;
    public rot.net.model.ItemInfo[] mysticChestRewards;
    public int addedSecondVipPoint;
    public SecondVipData secondVipData;
    public SecondVipPromotionRewardsByLevel[] secondVipPromotionRewards;

    /// <summary>
    /// Parses goldAmount anew on each call; for example "1500" gives 1500, while null, non-numeric
    /// or out-of-range text makes long.Parse throw.
    /// </summary>
    public long getGold()
    {
        return long.Parse(goldAmount);
    }

    /// <summary>
    /// Parses userExpAmount the same way getGold parses gold, with the same exceptions on null or
    /// bad text.
    /// </summary>
    public long getUserExp()
    {
        return long.Parse(userExpAmount);
    }
}
