/*
 * Shows one treasure pack card and starts its purchase. Show looks up the pack's product and value
 * info through the gift box data manager and fills the description, gem total, price and bonus
 * ticket. CheckStatus then overlays the purchase state. Buy only dispatches the IAP signal with
 * the pack's sku; the card does not change itself afterwards and is refreshed when its popup calls
 * Show again.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.command;
using rot.net;
using rot.net.model.send;
using UnityEngine;

namespace rot.main.giftbox
{
    public class SpecialTreasurePopupItemView : MonoBehaviour
    {
        public UILabel lb_desc;
        public UILabel lb_gemReceive;
        public UILabel lb_cost;
        public UISprite sp_mask;
        public UISprite sp_iconPurchased;
        public SpecialTreasureBonusRewardView specialTreasureBonusRewardView;
        public GameObject btn_buy;

        /// <summary>
        /// Set by Show and read by CheckStatus and Buy, so Show must run before the buy button is
        /// used.
        /// </summary>
        private TreasurePackType type;

        void Awake()
        {
            UIEventListener.Get(this.btn_buy).onClick += this.Buy;
        }

        public void Show(TreasurePackType type)
        {
            this.type = type;
            PremiumProductValueInfo productValueInfo = GetPremiumProductValueInfo();
            PremiumProductInfo premiumProductInfo = GetPremiumProductInfo();

            lb_desc.text = string.Format(LocalizationText.SPECIAL_TREASURE_POPUP_PACK_DESC,
                Localization.Get(premiumProductInfo.priceLocalizationKey));

            // Total gems over the whole pack: 100 daily gems for 30 days shows 3000.
            lb_gemReceive.text = string.Format(LocalizationText.SPECIAL_TREASURE_POPUP_PACK_GEM_RECEIVE,
                productValueInfo.dailyGem * productValueInfo.duration);

            lb_cost.text = Localization.Get(premiumProductInfo.priceLocalizationKey);

            // A negative coupon id means the pack has no bonus ticket, so the bonus view is
            // hidden; zero counts as a valid id.
            if (productValueInfo.randomCouponId >= 0)
            {
                this.specialTreasureBonusRewardView.Show(productValueInfo.randomCouponId);
            }
            else
            {
                this.specialTreasureBonusRewardView.Hide();
            }

            this.CheckStatus();
        }

        /// <summary>
        /// Three states: if no pack was bought, the mask and purchased icon are hidden. If another
        /// pack was bought, this card is dimmed by a mask at alpha 160/255. If this pack was
        /// bought, a lighter mask at 70/255 is used, the purchased icon is shown and the price is
        /// replaced by the days left.
        /// </summary>
        private void CheckStatus()
        {
            GiftBoxEventDataManager dataManager = Service.Get<GiftBoxEventDataManager>();

            bool bought = dataManager.HasBoughtOneTreasurePack();
            if (bought)
            {
                NGUITools.SetActiveSelf(this.sp_mask.gameObject, true);
                this.sp_mask.alpha = 160f / 255f;

                // When this card's own pack is the bought one, the alpha set just above is
                // overridden.
                bool myPackStatus = dataManager.HasBoughtTreasurePack(this.type);
                if (myPackStatus)
                {
                    PremiumProductValueInfo info = dataManager.GetPremiumProductValueInfoByTreasurePackType(this.type);
                    BoughtMonthlyGem boughtMonthlyGem = dataManager.GetBoughtMonthlyGem(this.type);
                    this.sp_mask.alpha = 70f / 255f;
                    NGUITools.SetActiveSelf(this.sp_iconPurchased.gameObject, true);
                    // Days left is the duration minus the day last received since purchase: 30 -
                    // 12 = 18.
                    this.lb_cost.text = string.Format(LocalizationText.SPECIAL_TREASURE_PACK_DAY_LEFT,
                        (info.duration - boughtMonthlyGem.LastDayReceiveSinceBought).ToString());
                }
            }
            else
            {
                NGUITools.SetActiveSelf(this.sp_iconPurchased.gameObject, false);
                NGUITools.SetActiveSelf(this.sp_mask.gameObject, false);
            }
        }

        private PremiumProductValueInfo GetPremiumProductValueInfo()
        {
            GiftBoxEventDataManager dataManager = Service.Get<GiftBoxEventDataManager>();
            PremiumProductValueInfo productValueInfo = dataManager.GetPremiumProductValueInfoByTreasurePackType(this.type);
            return productValueInfo;
        }

        private PremiumProductInfo GetPremiumProductInfo()
        {
            GiftBoxEventDataManager dataManager = Service.Get<GiftBoxEventDataManager>();
            PremiumProductInfo productValueInfo = dataManager.GetPremiumProductInfoByTreasurePackType(this.type);
            return productValueInfo;
        }

        private void Buy(GameObject o)
        {
            GiftBoxEventDataManager dataManager = Service.Get<GiftBoxEventDataManager>();
            PremiumProductInfo productValueInfo = dataManager.GetPremiumProductInfoByTreasurePackType(this.type);
            Service.Get<SignalManager>().buyIAPSignal
                .Dispatch(new BuyIAPParameter(productValueInfo.sku, IapActionSource.Special_Treasure));
        }
    }
}
