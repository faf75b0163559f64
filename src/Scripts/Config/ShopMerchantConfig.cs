/*
 * Holds merchant products and the pack item data for gold, dungeon keys, raid tickets, arena keys
 * and tower keys, all in string-keyed dictionaries. GetProducts returns the enabled products
 * sorted by id. GetPackData maps a pack product id, taken from the constants at the end of the
 * class, to a fixed dictionary entry. Regular packs use key "0" and friend packs use key "1000".
 * ShopMerchantProducts is the product record, and the comparer orders it by id.
 */
using System;
using System.Collections.Generic;
using rot.config;

public class ShopMerchantConfig
{
    public Dictionary<string, ShopMerchantProducts> merchantProducts = new Dictionary<string, ShopMerchantProducts>();
    public Dictionary<string, ShopMerchantItemData> goldItems = new Dictionary<string, ShopMerchantItemData> ();
    public Dictionary<string, ShopMerchantItemData> dungeonKeyItems = new Dictionary<string, ShopMerchantItemData> ();
    public Dictionary<string, ShopMerchantItemData> raidTicketItems = new Dictionary<string, ShopMerchantItemData> ();
    public Dictionary<string, ShopMerchantItemData> arenaKeyItems = new Dictionary<string, ShopMerchantItemData> ();
    public Dictionary<string, ShopMerchantItemData> towerKeyItems = new Dictionary<string, ShopMerchantItemData> ();

    #region Getters

    /// <summary>
    /// Keeps only products whose availability is exactly "Enabled" and sorts them by ascending id;
    /// a null availability throws here.
    /// </summary>
    public ShopMerchantProducts[] GetProducts()
    {
        List<ShopMerchantProducts> productsList = new List<ShopMerchantProducts>();
        foreach (ShopMerchantProducts data in merchantProducts.Values)
        {
            if (data.availability.Equals("Enabled"))
            {
                productsList.Add(data);
            }
        }
        productsList.Sort(new ShopMerchantItemComparer());
        return productsList.ToArray();
    }

    /// <summary>
    /// Returns null in three cases: for the Midas gold pack, whose case breaks to the final return,
    /// for ids not in the switch, and when a lookup throws, because the catch turns any exception
    /// into null.
    /// </summary>
    public ShopMerchantItemData GetPackData(int productId)
    {
        try
        {
            switch (productId)
            {
                case MIDAS_GOLD_PACK:
                    break;

                case FRIEND_GOLD_PACK:
                    return GetFriendGoldPack();

                case DUNGEON_KEY_PACK:
                    return GetHandfulDungeonKey();

                case RAID_TICKET_PACK:
                    return GetRaidTicketPack();

                case ARENA_KEY_PACK:
                    return GetArenaKeyPack();

                case TOWER_KEY_PACK:
                    return GetTowerKeyPack();

                case FRIEND_DUNGEON_KEY_PACK:
                    return GetFriendDungeonKeyPack();

                case FRIEND_RAID_TICKET_PACK:
                    return GetFriendRaidTicketPack();
            }
        } catch (Exception) {
            return null;
        }

        return null;
    }

    /// <summary>
    /// Direct index; an unknown product id throws KeyNotFoundException and is not caught here.
    /// </summary>
    public ShopMerchantProducts GetShopMerchantProduct(int productId)
    {
        return merchantProducts[productId.ToString()];
    }

    #endregion

    #region PackProductsData

    /// <summary>
    /// These helpers index with fixed keys: "0" holds the regular pack and "1000" the friend
    /// variant, in whichever dictionary fits the item kind.
    /// </summary>
    ShopMerchantItemData GetFriendGoldPack()
    {
        return goldItems["1000"];
    }

    ShopMerchantItemData GetHandfulDungeonKey()
    {
        return dungeonKeyItems["0"];
    }

    ShopMerchantItemData GetFriendDungeonKeyPack()
    {
        return dungeonKeyItems["1000"];
    }

    ShopMerchantItemData GetRaidTicketPack()
    {
        return raidTicketItems["0"];
    }

    ShopMerchantItemData GetArenaKeyPack()
    {
        return arenaKeyItems["0"];
    }

    ShopMerchantItemData GetTowerKeyPack()
    {
        return towerKeyItems["0"];
    }

    ShopMerchantItemData GetFriendRaidTicketPack()
    {
        return raidTicketItems["1000"];
    }

    /// <summary>
    /// The switch in GetPackData needs these to be const so they can serve as case labels. The
    /// dungeon, arena and tower values equal the static keys in MerchantInfos.
    /// </summary>
    public const int MIDAS_GOLD_PACK = 10010001;
    public const int FRIEND_GOLD_PACK = 10010002;
    public const int DUNGEON_KEY_PACK = 10010003;
    public const int RAID_TICKET_PACK = 10010004;
    public const int ARENA_KEY_PACK = 10010005;
    public const int TOWER_KEY_PACK = 10010006;
    public const int FRIEND_DUNGEON_KEY_PACK = 10010007;
    public const int FRIEND_RAID_TICKET_PACK = 10010008;

    #endregion
}

/// <summary>
/// Sorts merchant products by ascending id; GetProducts uses it.
/// </summary>
public class ShopMerchantItemComparer : IComparer<ShopMerchantProducts>
{
    public int Compare(ShopMerchantProducts a, ShopMerchantProducts b)
    {
        return a.id.CompareTo(b.id);
    }
}

/// <summary>
/// Pack entries returned by GetPackData. The dictionary key, not id, selects the regular or friend
/// variant.
/// </summary>
public class ShopMerchantItemData
{
    public int id { get; set; }
    public string parentType { get; set; }
    public string ssName { get; set; }
    public string itemName { get; set; }
    public int quantity { get; set; }
    public int gold { get; set; }
    public int rate { get; set; }
    public int incrementalPrice { get; set; }
    public int maxPurchase { get; set; }
}

/// <summary>
/// Most members are config properties; numOfPurchaseLeft and actualMaxNumOfPurchase are plain
/// fields.
/// </summary>
public class ShopMerchantProducts
{
    public int id { get; set; }
    public string type { get; set; }
    public string availability { get; set; }
    public string name { get; set; }
    public int quantity { get; set; }
    public int gold { get; set; }
    public int gem { get; set; }
    public int realMoney { get; set; }
    public int clover { get; set; }
    public int incrementalPrice { get; set; }
    public int discount { get; set; }
    public string url { get; set; }
    public int visibility { get; set; }
    public int freeTrial { get; set; }
    public int maxPurchase { get; set; }
    public int purchaseReset { get; set; }
    public string icon { get; set; }

    public int numOfPurchaseLeft;
    public int actualMaxNumOfPurchase;

    public rot.net.model.ItemInfo.Type itemType { get; set; }
}
