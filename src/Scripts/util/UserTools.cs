/*
 * Computes player-facing values from configuration and the shared UserData service: the level and
 * progress for a total experience amount, key refill times and whether keys are full, conversions
 * of server user data into team and card-collection data, the guild name, and arena key shop
 * purchase details. No state is kept. Each method fetches ConfigManager or UserData through
 * Service.Get on every call. Both GetLevel overloads depend on GetExpProgress returning the level
 * as the integer part and the progress toward the next level as the fraction.
 */
using UnityEngine;
using rot.frontend;
using rot.net;
using rot.config;
using drataTo.Utils.Core;

public static class UserTools
{
    /**
    * 获取当前经验相对应的等级信息
    * @exp 获取的总经验
    * @percent 下一等级经验百分比(out)（0~1）
    * @return 返回当前等级
    */
    public static int GetLevel(int exp, ref float percent)
    {
        // The integer part is the level and the fraction is the progress, so 5.4 gives level 5 and
        // percent 0.4.
        float totalExp = GetExpProgress(exp);

        percent = totalExp - (int)totalExp;

        return (int)totalExp;
    }

    /**
     * 获取当前经验所代表的等级进度
     * @totalExp 总经验
     * @return 总经验对应的等级值
     */
    private static float GetExpProgress(int totalExp)
    {
        var userExps = Service.Get<ConfigManager>().GetUserDataConfig().GetUserExpWithList();
        var levelIndex = 0;
        // Keeps the last index whose threshold is at or below the experience, which assumes the
        // list is in ascending order. Experience below the first entry leaves the index at 0.
        for (int i = 0; i < userExps.Count; i++)
        {
            var data = userExps[i];
            if (totalExp >= data.totalExp)
            {
                levelIndex = i;
            }
        }

        var exp = userExps[levelIndex];
        var level = exp.level;
        // Example: an entry with totalExp 100 and level 3, a next needExp of 50 and an experience
        // of 120 give 3 + 20/50 = 3.4. On the last entry the fraction is fixed at 0.99, so
        // truncating the result still yields that entry's level.
        var cur = levelIndex + 1 >= userExps.Count ? 0.99f : (float)(totalExp - exp.totalExp) / userExps[levelIndex + 1].needExp;

        return level + cur;
    }

    public static int GetLevel(int exp)
    {
        float tmp = 0;
        return GetLevel(exp, ref tmp);
    }

    /// <summary>
    /// 判断传入的等级是不是最大等级		
    /// </summary>
    /// <param name="level">等级</param>
    public static bool IsMaxLevel(int level)
    {
        var userExps = Service.Get<ConfigManager>().GetUserDataConfig().GetUserExpWithList();
        // The last list entry is taken as the maximum level.
        return level == userExps[userExps.Count - 1].level;
    }
    /// <summary>
    /// 获取配置中的最大等级
    /// </summary>
    public static int GetMaxLevel()
    {
        var userExps = Service.Get<ConfigManager>().GetUserDataConfig().GetUserExpWithList();
        return userExps[userExps.Count - 1].level;
    }

    /// <summary>
    /// 获取钥匙恢复满所需的时间文本
    /// </summary>
    /// <param name="keyCode">钥匙种类</param>
    /// <returns>钥匙恢复满所需的时间文本</returns>
    public static string GetKeyFullRecovery(UserData.KeyCode keyCode)
    {
        var userData = Service.Get<UserData>();

        // Returned unchanged if keyCode matches none of the cases.
        string time = LocalizationText.MAX;

        int key = 0;
        int sec = 0;
        switch (keyCode)
        {
            case UserData.KeyCode.Dungeon:
                key = userData.GetDungeonKey(ref sec);
                time = GetKeyFullRecovery(keyCode, key, sec);
                break;
            case UserData.KeyCode.OfflimeMode:
                key = userData.GetOfflineModeKey(ref sec);
                time = GetKeyFullRecovery(keyCode, key, sec);
                break;
            case UserData.KeyCode.Tower:
                key = userData.GetTowerKey(ref sec);
                time = GetKeyFullRecovery(keyCode, key, sec);
                break;
            case UserData.KeyCode.Pvp:
                var constant = Service.Get<ConfigManager>().GetConstantConfig();
				key = userData.GetPvpKey(ref sec);
                var limit = constant.keyLimit;
				var limitKey = (int)limit[(int)keyCode];
				// PVP keys do not refill over time. Below the limit the text shows the time until
				// the next day, and otherwise it shows the full-key text.
				time = key < limitKey ? Utils.GetNextDayTime2() : LocalizationText.KEY_IS_FULL;
				break;
        }
        // The returned text always begins with a space.
        return " " + time;
    }

    /// <summary>
    /// 钥匙是否已满
    /// </summary>
    /// <param name="keyCode">钥匙种类</param>
    /// <returns>钥匙是否已满</returns>
    public static bool IsMaxKey(UserData.KeyCode keyCode)
    {
        var userData = Service.Get<UserData>();

        var constant = Service.Get<ConfigManager>().GetConstantConfig();

        var limit = constant.keyLimit;
        var limitKey = (int)limit[(int)keyCode];

        // Dungeon and Pvp read their own counts. Any other code, including OfflimeMode, reads the
        // tower key count.
        var key = (int)keyCode == (int)UserData.KeyCode.Dungeon ? userData.GetDungeonKey() : (keyCode == UserData.KeyCode.Pvp ? userData.GetPvpKey() : userData.GetTowerKey());
        return key >= limitKey;
    }

    private static string GetKeyFullRecovery(UserData.KeyCode keyCode, int key, int second)
    {
        var constant = Service.Get<ConfigManager>().GetConstantConfig();
        var time = constant.newKeyGenerateTime;
        var limit = constant.keyLimit;
        var limiteKey = (int)limit[(int)keyCode];
        if (key < limiteKey)
        {
            var c = (int)time[(int)keyCode];
            // Whole keys still missing after the next one, times the per-key generation time, plus
            // the seconds until the next key. Example: limit 5, key 2, c 600, second 100 gives 2 ×
            // 600 + 100 = 1300.
            var diff = ((limiteKey - key - 1) * c);
            if (diff < 0)
            {
                diff = 0;
            }
            diff += second;
            return Utils.TimeToString(diff);
        }
        else
        {
            return LocalizationText.MAX;
        }
    }

    /// <summary>
    /// 转换服务器用户阵容
    /// </summary>
    /// <param name="userData">服务器用户数据</param>
    /// <returns>客户端阵容</returns>
    public static UserTeam ToUserTeam(UserData userData)
    {
        var userTeam = new UserTeam();

        for (int i = 0; i < userData.teamData.teams.Length; i++)
        {
            var userTeamData = userData.teamData.teams[i];
            userTeam.data.Add(userData.teamData.teams[i].purpose, userTeamData.ToTeamData());
        }
        return userTeam;
    }

    /// <summary>
	/// 转换服务器用户集卡数据
	/// </summary>
	/// <param name="userData">服务器用户数据</param>
	/// <returns>客户端集卡数据</returns>
    public static UserCollectData ToUserCollectData(UserData userData)
    {
        var userCollectData = new UserCollectData();

        // The freshly created instance is replaced by the result of the conversion.
        userCollectData = userData.ToUserCollectData();

        return userCollectData;
    }

    public static string GetGuildName()
    {
        var userGuildData = Service.Get<UserData>().userGuildData;
        // With no joined guild, the localized NO_GUILD text is shown.
        return userGuildData.joinedGuild == null ? Localization.Get("NO_GUILD") : userGuildData.joinedGuild.name;
    }

	public static int GetArenaKeyPurchaseCount()
	{
		var boughtProductData = GetBoughtArenaKeyProductData ();

        // Null bought-product data counts as zero purchases.
        return boughtProductData == null ? 0: boughtProductData.purchasedCount;
	}

	public static int GetArenaKeyMaxPurchase()
	{
		var merchantProduct = GetArenaKeyMerchantProduct ();

		return merchantProduct.maxPurchase;
	}

	public static ShopMerchantProducts GetArenaKeyMerchantProduct ()
	{
		// The same product id is used in GetBoughtArenaKeyProductData, so both lookups refer to
		// one product.
		int arenaKeyProductId = 10010005;
		var arenaKeyMerchantProduct = Service.Get<ConfigManager> ().GetShopMerchantConfig ().GetShopMerchantProduct (arenaKeyProductId);

		return arenaKeyMerchantProduct;
	}

	public static BoughtProductData GetBoughtArenaKeyProductData()
	{
		int arenaKeyProductId = 10010005;
		var boughtProductData = Service.Get<UserData> ().shopData.GetBoughtProductData (arenaKeyProductId);

        return boughtProductData;
    }

	public static ItemIncrementalPriceData GetArenaKeyIncrementalPriceData()
	{
        var bugtedKeyCount = UserTools.GetArenaKeyPurchaseCount();

		var arenaKeyMerchantProducts = UserTools.GetArenaKeyMerchantProduct ();
		// The price is looked up for the next purchase, which is the bought count plus one.
		var priceData = Service.Get<ConfigManager> ().GetShopConfig ().GetIncrementalPrice (arenaKeyMerchantProducts.incrementalPrice, bugtedKeyCount + 1);

		return priceData;
	}
}
