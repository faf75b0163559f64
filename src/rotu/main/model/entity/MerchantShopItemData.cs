/*
 * Holds one merchant shop item's id, per-unit gem price and the number of purchases still allowed,
 * and can overwrite the price and count from a server buy response.
 */
using rot.command.Network.receive;

public class MerchantShopItemData
{
    public int itemId;
    public int gemPriceForOne;
    public int cloverPrice;
    public int numOfPurchaseAvailable;

    public MerchantShopItemData(int itemId, int gemPrice, int numOfPurchase)
    {
        this.itemId = itemId;
        this.gemPriceForOne = gemPrice;
        this.numOfPurchaseAvailable = numOfPurchase;
    }

    /// <summary>
    /// The next-purchase price from the server replaces the per-unit gem price, so later price
    /// reads reflect the new price.
    /// </summary>
    public void UpdateData(MerchantItemServerRespondData data)
    {
        this.gemPriceForOne = data.nextPurchasePrice;
        this.numOfPurchaseAvailable = data.numOfPurchaseLeft;
    }
}
