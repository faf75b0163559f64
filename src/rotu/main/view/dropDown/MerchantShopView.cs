/*
 * Shows one merchant item in a scrolling row and sends its purchase. Show fills the icon, name,
 * description, remaining count and price, using gem or clover pricing. The buy button builds a
 * callback that records the pending response, picks a tracking reason and dispatches the buy
 * request. Gem-priced items run that callback through the gem purchase helper, and the others run
 * it at once.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.command.Network.receive;
using rot.config;
using rot.main.datamanager;
using rot.main.view;
using rot.main.mediator;
using rot.net.model.send;

public class MerchantRowView : MonoBehaviour
{
    /// <summary>
    /// This is the position in the wrap's data list. MerchantRowWrapContent reads it to find
    /// neighbouring rows and to locate the row to redraw.
    /// </summary>
    public int rowIndex;
    private MerchantInfos data;
    private MerchantInfos mechantItemInfo;
    public UISprite iconSprite;
	public UILabel itemName;
    public UILabel itemDescription;
	public UILabel numOfPurchaseLeft;
    public UILabel price;
    public UISprite goldIcon;
    public UISprite gemIcon;
    public ButtonView buyButton;

    private void Awake()
    {
        this.buyButton.clickSignal.AddListener(SendBuyItemSignal);
    }

    private void OnDestroy()
    {
        this.buyButton.clickSignal.RemoveListener(SendBuyItemSignal);
    }

    public void Show(MerchantInfos data, int rowIndex)
    {
        NGUITools.SetActiveSelf(gameObject, true);
        // With null data the row is activated but keeps whatever it showed before.
        if(data == null)
            return;
        this.data = data;
        this.rowIndex = rowIndex;
        this.mechantItemInfo = data;
		// The sprite name is the last two digits of the id, for example 10010003 gives "3".
		iconSprite.spriteName = (data.itemId % 100).ToString();
		itemName.text = data.itemName;
		itemDescription.text = this.GetDesc(data);
		numOfPurchaseLeft.text = data.numOfPurchaseLeft.ToString();
        // A positive gem price takes priority. Otherwise the clover price is shown with the gold
        // icon.
        if (data.gemPrice > 0)
        {
            price.text = Utils.NumberFormat(data.gemPrice);
            NGUITools.SetActive(goldIcon.gameObject, false);
            NGUITools.SetActive(gemIcon.gameObject, true);
        }
        else
        {
            price.text = Utils.NumberFormat(data.cloverPrice);
            NGUITools.SetActive(goldIcon.gameObject, true);
            NGUITools.SetActive(gemIcon.gameObject, false);
        }
    }

    public void Hide()
    {
        NGUITools.SetActiveSelf(gameObject, false);
    }

    private string GetDesc(MerchantInfos data)
    {
		ShopMerchantConfig shopConfigManager = Service.Get<ConfigManager>().GetShopMerchantConfig();
		// The last digit of the id picks the text key, for example 10010003 % 100 % 10 = 3 gives
		// "SHOP_MERCHANT_3_DESC".
		int type = data.itemId % 100 % 10;
		string key = string.Concat("SHOP_MERCHANT_", type, "_DESC");
		ShopMerchantItemData shopItemData = shopConfigManager.GetPackData(data.itemId);
        if (shopItemData != null)
        {
            return string.Format(Localization.Get(key), shopItemData.quantity);
        }
        // Without pack config, the amount is 10000 × 1.015^level, truncated. At level 10 that is
        // about 11605.
        int returnValue = (int)(10000f * Mathf.Pow(1.015f, Service.Get<UserData>().GetLevel()));
        return string.Format(Localization.Get(key), returnValue);
    }

    public void SendBuyItemSignal()
    {
        var callback = new EventDelegate(() =>
            {
                // The response signal and the item id are stored as the cookie on the shared
                // WaitResponseShopData before the request is dispatched.
                WaitResponseShopData.Instance.signal = Service.Get<SignalManager>().sendMerchantShopBuyRespondSignal;
                WaitResponseShopData.Instance.cookie = data.itemId;
                // This generic reason stays unless the id matches one of the five ids below. The
                // two arrays pair by index, so 10010004 at index 2 gives
                // SHOP_MERCHANT_RAID_TICKET.
                Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_MERCHANT;
                int[] itemIds = new int[]
                {
                    10010001,
                    10010003,
                    10010004,
                    10010005,
                    10010006
                };
                Reasons[] shopMerchantReasons = new Reasons[]
                {
                    Reasons.SHOP_MERCHANT_GOLD_MOUNTAIN,
                    Reasons.SHOP_MERCHANT_DUNGEON_KEY,
                    Reasons.SHOP_MERCHANT_RAID_TICKET,
                    Reasons.SHOP_MERCHANT_ARENA_KEY,
                    Reasons.SHOP_MERCHANT_TOWER_KEY
                };

                for (int i = 0; i < itemIds.Length; i++)
                {
                    if (data.itemId == itemIds[i])
                    {
                        Service.Get<GameStaticData>().currentFeatureTracking = shopMerchantReasons[i];
                        break;
                    }
                }

                Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new SendBuyItem(data.itemId, string.Empty));
            });
        // Gem purchases hand the callback to Utils.BuyItemByGem. Non-gem prices send the request
        // immediately.
        if (data.gemPrice > 0)
        {
            Utils.BuyItemByGem(data.gemPrice, callback);
        }else
        { 
            callback.Execute();
        }
    }
}
