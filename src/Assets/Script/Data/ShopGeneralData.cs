/*
 * Keeps the client's shop state in step with server shop data and local configuration. The
 * constructor builds chest prices from config and then applies one server ShopData snapshot. Chest
 * free-trial counts, merchant purchase limits and purchased counts for the arena, crusade, secret
 * and defense shops are filled in, while the guild shop is updated only when its method is called.
 * Merchant limits depend on the user's VIP privileges and are recomputed when UserData notifies
 * this observer with type 22. The update methods write purchase counts straight into the product
 * objects that ConfigManager returns, so other readers of that config see them.
 */
using drataTo.Utils.Core;
using rot;
using rot.config;
using rot.net;
using rot.net.model;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ShopGeneralData : Observer<UserData>
{

    /// <summary>
    /// One entry per chest type, indexed in the order GoldChest, PremiumChest, VipChest, as set up
    /// by InitChestShopData.
    /// </summary>
    public List<ShopChestData> chestShopData = new List<ShopChestData>();
    /// <summary>
    /// A trial item id's position here is the chestShopData index it updates, so this order must
    /// match the chest type order.
    /// </summary>
    private List<int> chestShopOneItemId = new List<int>() { 10000001, 10000003, 10000005 };   // 普通宝箱砸蛋 精英 豪华
    public List<MerchantShopItemData> merchantShopItemData = new List<MerchantShopItemData>(); // 杂货商店
    private long secretOpenTime = 0;

    public List<int> secretShopProductIDs = new List<int>();                                   // 神秘商店
    /// <summary>
    /// Order matters: VIP limits must be set before UpdateMerchantShopData reads
    /// actualMaxNumOfPurchase, and chest entries must exist before UpdateChestShopData indexes
    /// them.
    /// </summary>
    public ShopGeneralData(ShopData data)
    {
        Service.Get<UserData>().AddObserver(this, 22);
        UpdateMerchantShopBaseOnVipLevel();

        InitChestShopData();
        UpdateChestShopData(data);
        UpdateMerchantShopData(data);
        UpdateArenaShopData(data);
        UpdateCrusadeShopData(data);
        UpdateSecretShopData(data);
        UpdateDefenseShopData(data);
    }

    public void UpdateObserver(UserData userData, int type)
    {
        // Only notifications of type 22, the type this object registered with, change merchant
        // limits.
        if (type == 22)
        {
            DLog.Log("11111111 update vip for merchant shop");
            UpdateMerchantShopBaseOnVipLevel();
        }
    }

    /// <summary>
    /// Groups chest products by their type string and grows chestShopData until that index exists,
    /// so for example a PremiumChest product first fills index 0 and index 1 with empty entries.
    /// </summary>
    public void InitChestShopData()
    {
        List<string> shopBoxTypeList = new List<string> { "GoldChest", "PremiumChest", "VipChest" };
        ChestShopConfig chestShopConfig = Service.Get<ConfigManager>().GetChestShopConfig();

        foreach (ShopItemProductInfo product in chestShopConfig.chestProducts.Values)
        {
            int shopIndex = shopBoxTypeList.IndexOf(product.type);
            while (chestShopData.Count <= shopIndex)
                chestShopData.Add(new ShopChestData());

            // A quantity of 1 sets the single-open prices, and any other quantity sets the
            // ten-open prices.
            if (product.quantity == 1)
            {
                chestShopData[shopIndex].oneGoldPrice = product.gold;
                chestShopData[shopIndex].oneGemPrice = product.gem;
            }
            else
            {
                chestShopData[shopIndex].tenGoldPrice = product.gold;
                chestShopData[shopIndex].tenGemPrice = product.gem;
            }
        }
    }

    /// <summary>
    /// Copies the free-trial state for each known chest item, matched by its position in
    /// chestShopOneItemId. Other trial items are ignored, and chests with no entry in the data keep
    /// their earlier values.
    /// </summary>
    public void UpdateChestShopData(ShopData data)
    {
        for (int i = 0; i < data.trialItemDatas.Length; i++)
        {
            if (chestShopOneItemId.Contains(data.trialItemDatas[i].itemId))
            {
                KeyData keyData = data.trialItemDatas[i].keyData;
                int index = chestShopOneItemId.IndexOf(data.trialItemDatas[i].itemId);
                chestShopData[index].fullyRecoveredTime = keyData.fullyRecoveredTime;
                chestShopData[index].numOfFreeChanceLeft = data.trialItemDatas[i].remainingTrials;
                chestShopData[index].totalNumOfFreeChance = data.trialItemDatas[i].maxTrials;
            }
        }
    }

    public ShopChestData GetChestShopData(ChestType chestType)
    {
        // Uses the enum's numeric value as the list index.
        return chestShopData[(int)chestType];
    }

    /// <summary>
    /// Caps each merchant product's limit by the matching VIP privilege and shifts the remaining
    /// count by the same change, so purchases already made are kept. For example, a limit of 5 with
    /// 3 left (2 bought) that the VIP raises to 8 becomes 6 left.
    /// </summary>
    public void UpdateMerchantShopBaseOnVipLevel()
    {
        VipPrivileges privilege = Service.Get<UserData>().vipPrivileges;
        ShopMerchantConfig config = Service.Get<ConfigManager>().GetShopMerchantConfig();
        foreach (ShopMerchantProducts product in config.merchantProducts.Values)
        {
            // -1 marks item types with no VIP cap, and those products are left unchanged.
            int maxPurchaseByVip = -1;
            switch (product.itemType)
            {
                case ItemInfo.Type.Gold:
                    maxPurchaseByVip = Mathf.Min(product.maxPurchase, privilege.goldMountain);
                    break;
                case ItemInfo.Type.ScenarioKey:
                    maxPurchaseByVip = Mathf.Min(product.maxPurchase, privilege.maxDungeonKeyPurchase);
                    break;
                case ItemInfo.Type.RaidTicket:
                    maxPurchaseByVip = Mathf.Min(product.maxPurchase, privilege.maxRaidTicketPurchase);
                    break;
                case ItemInfo.Type.ArenaKey:
                    maxPurchaseByVip = Mathf.Min(product.maxPurchase, privilege.maxPvpKeyPurchase);
                    break;
                case ItemInfo.Type.TowerKey:
                    maxPurchaseByVip = Mathf.Min(product.maxPurchase, privilege.maxTowerKeyPurchase);
                    break;
            }

            if (maxPurchaseByVip >= 0)
            {
                product.numOfPurchaseLeft += maxPurchaseByVip - product.actualMaxNumOfPurchase;
                product.actualMaxNumOfPurchase = maxPurchaseByVip;
            }
        }
    }

    /// <summary>
    /// Sets the remaining purchases from the VIP-adjusted limit minus the server's purchased count.
    /// A limit of 5 with 2 bought gives 3 left.
    /// </summary>
    public void UpdateMerchantShopData(ShopData data)
    {
        ShopMerchantConfig config = Service.Get<ConfigManager>().GetShopMerchantConfig();
        Dictionary<string, ShopMerchantProducts> products = config.merchantProducts;
        foreach (ShopMerchantProducts product in products.Values)
        {
            int purchased = 0;
            // When the bought list is missing, the error is logged once per product and every
            // product keeps its previous remaining count.
            if (data.boughtProductDatas == null)
            {
                DLog.LogError("shopData/boughtProductDatas is null, in ShopGeneralData/updateMerchantShopData");
                continue;
            }

            // Only the first record with a matching id counts, and a product with no record counts
            // as 0 purchased.
            for (int i = 0; i < data.boughtProductDatas.Length; i++)
            {
                if (data.boughtProductDatas[i].itemId == product.id)
                {
                    purchased = data.boughtProductDatas[i].purchasedCount;
                    break;
                }
            }

            product.numOfPurchaseLeft = product.actualMaxNumOfPurchase - purchased;

            GameLog.Log("3333333 update numOfPurchaseLeft to (" + product.actualMaxNumOfPurchase + " - " + purchased + ") item name " + product.name, false);
        }
    }

    /// <summary>
    /// Copies purchased counts from the first matching bought record. A product with no record
    /// keeps its previous purchasedCount rather than being reset to zero.
    /// </summary>
    public void UpdateArenaShopData(ShopData data)
    {
        ArenaShopConfig config = Service.Get<ConfigManager>().GetArenaShopConfig();
        foreach (ShopItemProductInfo product in config.arenaProducts.Values)
        {
            for (int i = 0; data.boughtProductDatas != null && i < data.boughtProductDatas.Length; i++)
            {
                if (data.boughtProductDatas[i].itemId == product.id)
                {
                    product.purchasedCount = data.boughtProductDatas[i].purchasedCount;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same matching as the arena shop, applied to defense-mode products.
    /// </summary>
    public void UpdateDefenseShopData(ShopData data)
    {
        ShopDefenseModeConfig config = Service.Get<ConfigManager>().GetShopDefenseModeConfig();
        foreach (ShopItemProductInfo product in config.defenseModeProducts.Values)
        {
            for (int i = 0; data.boughtProductDatas != null && i < data.boughtProductDatas.Length; i++)
            {
                if (data.boughtProductDatas[i].itemId == product.id)
                {
                    product.purchasedCount = data.boughtProductDatas[i].purchasedCount;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same matching as the arena shop, applied to crusade products.
    /// </summary>
    public void UpdateCrusadeShopData(ShopData data)
    {
        CrusadeShopConfig config = Service.Get<ConfigManager>().GetCrusadeShopConfig();
        foreach (ShopItemProductInfo product in config.crusadeProducts.Values)
        {
            for (int i = 0; data.boughtProductDatas != null && i < data.boughtProductDatas.Length; i++)
            {
                if (data.boughtProductDatas[i].itemId == product.id)
                {
                    product.purchasedCount = data.boughtProductDatas[i].purchasedCount;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same matching as the arena shop, applied to guild products. The constructor does not call
    /// it.
    /// </summary>
    public void UpdateGuildShopData(ShopData data)
    {
        ShopGuildConfig config = Service.Get<ConfigManager>().GetShopGuildConfig();
        foreach (ShopItemProductInfo product in config.guildProducts.Values)
        {
            for (int i = 0; data.boughtProductDatas != null && i < data.boughtProductDatas.Length; i++)
            {
                if (data.boughtProductDatas[i].itemId == product.id)
                {
                    product.purchasedCount = data.boughtProductDatas[i].purchasedCount;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the secret shop's product id list in server order and refreshes each listed
    /// product's purchased count. It then updates the appearance time and the reset item's
    /// purchased count.
    /// </summary>
    public void UpdateSecretShopData(ShopData data)
    {
        SecretShopConfig config = Service.Get<ConfigManager>().GetSecretShopConfig();
        // Clearing first means only the products in this snapshot stay listed.
        secretShopProductIDs.Clear();

        foreach (SecretShopProduct info in data.secretShopData.productsToSold)
        {
            int productId = info.itemId;
            secretShopProductIDs.Add(productId);
            // update product data
            ShopItemProductInfo productData = config.GetSecretShopProductInfo(productId);
            for (int i = 0; data.boughtProductDatas != null && i < data.boughtProductDatas.Length; i++)
            {
                if (data.boughtProductDatas[i].itemId == productData.id)
                {
                    productData.purchasedCount = data.boughtProductDatas[i].purchasedCount;
                    break;
                }
            }
        }

        UpdateSecretShopOpenTime(data.secretShopData);
        UpdateSecretShopPurchased(data);
    }

    /// <summary>
    /// Replaces only the product list and the appearance time. Purchased counts are left as they
    /// were.
    /// </summary>
    public void UpdateSecretShopProductList(SecretShopData data)
    {
        SecretShopConfig config = Service.Get<ConfigManager>().GetSecretShopConfig();
        secretShopProductIDs.Clear();

        foreach (SecretShopProduct info in data.productsToSold)
        {
            int productId = info.itemId;
            secretShopProductIDs.Add(productId);
        }

        UpdateSecretShopOpenTime(data);
    }

    /// <summary>
    /// The secret shop reset is tracked as its own product whose purchased count comes from the
    /// same bought list.
    /// </summary>
    private void UpdateSecretShopPurchased(ShopData data)
    {
        ResetProductInfo ResetInfo = Service.Get<ConfigManager>().GetShopConfig().GetSecretShopResetInfo();
        for (int i = 0; data.boughtProductDatas != null && i < data.boughtProductDatas.Length; i++)
        {
            if (data.boughtProductDatas[i].itemId == ResetInfo.id)
            {
                ResetInfo.purchasedCount = data.boughtProductDatas[i].purchasedCount;
                break;
            }
        }
    }

    /// <summary>
    /// long.Parse throws on a null or non-numeric value, and the stored value is returned as-is by
    /// GetSecretShopOpenTime.
    /// </summary>
    private void UpdateSecretShopOpenTime(SecretShopData data)
    {
        secretOpenTime = long.Parse(data.lastTimeAppearInSeconds);
    }

    public long GetSecretShopOpenTime()
    {
        return secretOpenTime;
    }
}

/// <summary>
/// Prices and free-open state for one chest type. Prices come from InitChestShopData and trial
/// state from UpdateChestShopData.
/// </summary>
public class ShopChestData
{
    public int oneGoldPrice;
    public int oneGemPrice;
    public int tenGoldPrice;
    public int tenGemPrice;
    /// <summary>
    /// Copied unparsed from the trial item's key data.
    /// </summary>
    public string fullyRecoveredTime;
    public int numOfFreeChanceLeft;
    public int totalNumOfFreeChance;

    public ShopChestData()
    {
    }

    public ShopChestData(int priceForOne, PriceUnitType priceUnitType)
    {
        oneGoldPrice = priceForOne;
    }
}
