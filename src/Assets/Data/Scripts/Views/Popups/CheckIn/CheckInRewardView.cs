/*
 * Shows one day's reward slot in a check-in calendar and lets the player claim it. Show stores the
 * gift and its day index, then ShowData fills the name, icon, quantity and VIP-double badge.
 * CheckBg picks the background and glow from two shared arrays in the user's check-in data:
 * receivedGifts (gift ids the player has earned) and claimedGifts. A click on the slot runs Claim,
 * which dispatches a claim only for the next unclaimed day. After the server answers, OnClaim
 * refreshes the claimed overlay and background.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.datamanager;
using rot.tools.gameEvent;
using drataTo.Utils;

/// <summary>
/// The index is zero-based, and it is compared with the lengths of the claimed and received arrays
/// to work out the slot's state.
/// </summary>
public class CheckInRewardView : View {
    const string BG_1 = "nen2";
    const string BG_2 = "nen3";
    public UILabel lb_name;
    public UILabel lb_quantity;
    public UILabel lb_vipDouble;
    public GameObject mask;
    public UISprite sp_bg;
    public UISprite sp_icon;
    public UISprite bg_quality;
    public UISprite border;
    public GameObject wg_claim;
    public GameObject wg_vipDouble;
    CheckInGift gift;
    int index;
    ParticleRunAroundFx particleRunAroundFx;

    void Awake() {
        // The run-around particle effect is created once per slot, and CheckBg later starts or
        // stops it. The click listener sits on the slot's own GameObject, so the whole tile acts
        // as the claim button.
        particleRunAroundFx = Utils.SpawnParticleRunAroundFx(gameObject);
        particleRunAroundFx.Setup(gameObject, 0.6f, true, 0.025f, 0.05f);
        UIEventListener.Get(gameObject).onClick += Claim;
    }

    public void Show(CheckInGift gift, int index) {
        this.index = index;
        this.gift = gift;
        ShowData();
    }

    /// <summary>
    /// The quantity defaults to the gift's own quantity, and only the label name depends on the
    /// gift type. The border is first reset to the normal frame, so a reused slot that last showed
    /// a scroll does not keep the empty border.
    /// </summary>
    void ShowData() {
        GiftInfo info = gift.GetGiftInfo();
        string name = string.Empty;
        int quantity = info.quantity;
        Utils.SetSpriteName(border, "nen ava");
        switch(info.type) {
            case GiftType.DUNGEON_KEY:
                name = string.Format(LocalizationText.CHECK_IN_REWARD_DUNGEONKEY_NAME, info.quantity);
                break;
            case GiftType.GEM:
                name = string.Format(LocalizationText.CHECK_IN_REWARD_GEM_NAME, info.quantity);
                break;
            case GiftType.GOLD:
                name = string.Format(LocalizationText.CHECK_IN_REWARD_GOLD_NAME, info.quantity);
                break;
            case GiftType.HERO:
                quantity = info.quantity;
                HeroAdvanceStats adv = Core.Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(info.GetConfigId());
                name = Utils.GetHeroFullName(adv);
                break;
            case GiftType.ITEM:
                quantity = info.quantity;
                EquipmentData edata = new EquipmentData(info.GetEquipmentConfigId(), 0, 0);
                name = Utils.GetEquipmentName(edata.GetConfigId());
                break;
            case GiftType.RAID_TICKET:
                name = LocalizationText.CHECK_IN_REWARD_RAIDTICKET_NAME;
                break;
            // Random coupons take their label from the coupon config entry's explain key, run
            // through Localization. The entry is found by the gift's config id.
            case GiftType.RANDOM_COUPON:
                RandomCouponConfig rconfig = Core.Service.Get<ConfigManager>().GetRandomCouponConfig();
                CouponInfo cinfo = rconfig.GetCouponInfoById(info.GetConfigId());
                quantity = (int) info.quantity;
                name = Localization.Get(cinfo.explain);
                break;
            case GiftType.SCROLL:
                Utils.SetSpriteName(border, "empty");
                quantity = info.quantity;
                name = Utils.GetScrollFullName(info.GetConfigId());
                break;
        }
        GameEventTool.SetGiftIcon(info, sp_icon, bg_quality);
        lb_name.text = name;
        lb_quantity.text = Utils.NumberFormat(quantity);
        // The VIP text is always built, but its widget is shown only when the gift doubles with
        // VIP.
        var inVipDouble = gift.IsMulWithVip();
        lb_vipDouble.text = "V" + gift.mulVipRequirement + " " + LocalizationText.DOUBLE;
        NGUITools.SetActive(wg_vipDouble, inVipDouble);
        CheckBg();
        // Days before the number already claimed are marked as claimed. For example, with 3
        // claimed gifts, indexes 0 to 2 get the mask and the claimed widget.
        if(index < Core.Service.Get<UserData>().eventData.checkInData.claimedGifts.Length) {
            ShowClaim();
        }
    }

    void ShowClaim() {
        NGUITools.SetActive(mask.gameObject, true);
        NGUITools.SetActive(wg_claim.gameObject, true);
    }

    /// <summary>
    /// The click acts only if this gift's id is found in receivedGifts. With 3 claimed gifts, index
    /// 3 dispatches a claim with the gift id, index 5 shows the "claim previous reward first"
    /// error, and index 1 (already claimed) does nothing.
    /// </summary>
    void Claim(GameObject o) {
        int[] gifts = Core.Service.Get<UserData>().eventData.checkInData.receivedGifts;
        int[] claimedGifts = Core.Service.Get<UserData>().eventData.checkInData.claimedGifts;
        int giftIndex = IndexOfGift();
        if(giftIndex != -1) {
            if(index == claimedGifts.Length) {
                Core.Service.Get<SignalManager>().sendClaimCheckInGiftSignal.Dispatch(gifts[giftIndex]);
            } else if(index > claimedGifts.Length) {
               Core.Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.CLAIM_PRE_CHECKIN_REWARD, LocalizationText.OK_UPCASE));
            }
        }
    }

    /// <summary>
    /// Linear search by gift id that returns the first matching position, or -1 when the player has
    /// not received this gift.
    /// </summary>
    int IndexOfGift() {
        int[] gifts = Core.Service.Get<UserData>().eventData.checkInData.receivedGifts;
        for(int i = 0; i < gifts.Length; i++) {
            if(gifts[i] == gift.id) {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// claimCheckInGiftDay is one-based while index is zero-based. A claimed day 4 therefore marks
    /// the slot at index 3.
    /// </summary>
    public void OnClaim() {
        if(index + 1 == Core.Service.Get<CacheServerRequestData>().claimCheckInGiftDay) {
            ShowClaim();
        }
        CheckBg();
    }

    /// <summary>
    /// Only the slot that has been received but is not yet claimed gets the highlight background
    /// and the glow. For example, with 4 received and 3 claimed, only index 3 is highlighted and
    /// every other slot stops its effect.
    /// </summary>
    void CheckBg() {
        int[] gifts = Core.Service.Get<UserData>().eventData.checkInData.receivedGifts;
        int[] claimedGifts = Core.Service.Get<UserData>().eventData.checkInData.claimedGifts;
        string bg = BG_1;
        if(index < gifts.Length && index == claimedGifts.Length) {
            bg = BG_2;
            particleRunAroundFx.Play();
        } else {
            particleRunAroundFx.Stop();
        }
        sp_bg.spriteName = bg;
    }
}
