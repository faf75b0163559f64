/*
 * Models for the raid ticket reply: the result object, the per-round rewards and the per-hero
 * experience entries. Both raid handlers read these fields directly and parse the string gold
 * total themselves.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.hopscotchX;
using rot.net;
using rot.net.model;
using rot.main.datamanager;
using rot;

public class RecUsingRaidTicket : BaseRecModel
{
    public Round[] rewards;
    /// <summary>
    /// Gold and experience totals are carried as strings; callers parse them.
    /// </summary>
    public string currentGold;
    public string currentExp;
    public SecondVipData secondVipData;
    public ItemInfo[] eventDrops;

    public RecUsingRaidTicket() { }

    /// <summary>
    /// Reads only the first round, so an empty rewards array throws here.
    /// </summary>
    public long GetGold()
    {
        return rewards[0].rewardGold;
    }

    public long GetUserExp()
    {
        return rewards[0].rewardExp;
    }
}

/// <summary>
/// One raid clear's outcome: its experience and gold, its VIP point gain, a single pickup reward,
/// hero experience changes and VIP promotion rewards by level.
/// </summary>
public class Round : WrapContentData
{
    public int rewardExp;
    public int rewardGold;
    public int addedSecondVipPoint;
    public ItemInfo pickupReward;
    public HeroExpData[] heroExpDataList;
    public Assets.Scripts.net.model.userdata.SecondVipPromotionRewardsByLevel[] secondVipPromotionRewards;

    public Round() { }
}


/// <summary>
/// A hero's level and experience after a round, keyed by the hero's collect id.
/// </summary>
public class HeroExpData
{
    public int heroCollectId;
    public int level;
    public int exp;

    public HeroExpData() { }
}
