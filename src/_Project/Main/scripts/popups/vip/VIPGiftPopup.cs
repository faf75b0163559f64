/*
 * Drives the VIP popup, which has a progress panel for the player's level and a gift browser that
 * can step through levels. Show fills both panels, starting the browser at the player's level,
 * raised to at least 1. Next and Previous move the browsed level and rebuild the daily and
 * promotion gift lists from pooled item views. Update counts down to the next daily reset and
 * refreshes the claim buttons when it ends. The popup also reacts to VIP level changes as a
 * UserData observer, and its mediator calls OnClaimSuccess after a successful check-in.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.main.enums;
using rot.main.view;
using rot.net.model;
using UnityEngine;

public class VIPGiftPopup : BasePopup, Observer<UserData>
{
    public UILabel lb_vipLevel;
    public UILabel lb_vipExp;
    public UILabel lb_note;
    public UILabel lb_DailyTitle;
    public UILabel lb_RequireVP;
    public UILabel lb_cooldown;
    public UIProgressBar progressBar_vip;

    public GameObject btn_purchaseGem;
    public GameObject btn_close;
    public GameObject btn_rule;
    public GameObject btn_next;
    public GameObject btn_previous;
    public GameObject btn_claimDaily;
    public GameObject btn_claimDailyBlocked;
    public GameObject noti_claimDaily;

	public GameObject objClaimedDaily;
	public GameObject objClaimedPromotion;
	public GameObject objMessPromotion;


    public UITable containerDaiyGift;
    public UITable containerPromotionGift;

    /// <summary>
    /// Level being browsed, which can differ from the player's level. The claim checks compare the
    /// two.
    /// </summary>
    int curVipLevel;
    GameObject dailyGiftPrefab;
    GameObject promotionGiftPrefab;
    /// <summary>
    /// Item views are created on demand and never removed; slots beyond the current gift count are
    /// hidden instead.
    /// </summary>
    List<VIPDailyGiftItemView> dailyItemViews = new List<VIPDailyGiftItemView>();
    List<VIPPromotionGiftItemView> promotionItemViews = new List<VIPPromotionGiftItemView>();
    /// <summary>
    /// Seconds until the next daily reset. It is counted down in Update, and a value of 0 or less
    /// stops the countdown.
    /// </summary>
    float timeRemain = 0;

    protected override void Awake()
    {
        base.Awake();

        Service.Get<UserData>().AddObserver(this, UpdateType.VIP_LEVEL.GetHashCode());

        UIEventListener.Get(btn_close).onClick += Close;
        UIEventListener.Get(btn_purchaseGem).onClick += OpenGemShop;
        UIEventListener.Get(btn_rule).onClick += OpenRulePopup;
        UIEventListener.Get(btn_next).onClick += Next;
        UIEventListener.Get(btn_previous).onClick += Previous;
        UIEventListener.Get(btn_claimDaily).onClick += ClaimDaily;
        UIEventListener.Get(btn_claimDailyBlocked).onClick += OnBlockedClaimDaily;

        dailyGiftPrefab = Resources.Load("GUIPrefabs/VIP/VIPDailyGiftItemView") as GameObject;
        promotionGiftPrefab = Resources.Load("GUIPrefabs/VIP/VIPPromotionGiftItemView") as GameObject;
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);

        InitVipPanel();

        InitGiftPanel();
    }

    void Update()
    {
        // The label is refreshed while time remains. Once the value drops below zero,
        // ShowDailyGifts resets it to the next day and updates the claim buttons.
        if (timeRemain > 0)
        {
            UpdateRemainTime(timeRemain);
            timeRemain -= Time.deltaTime;
            if (timeRemain < 0)
            {
                ShowDailyGifts(curVipLevel);
            }
        }
    }

    public void OnClaimSuccess()
    {
        ShowDailyGifts(curVipLevel);
    }

    void InitVipPanel()
    {
        UserData userData = Service.Get<UserData>();
        int vipLevel = userData.GetVipLevel();

        lb_vipLevel.text = vipLevel.ToString();

        if (SecondVipTools.IsMaxVipLevel(vipLevel))
        {
            ShowNextVipLevel(false);
            progressBar_vip.value = 1;
        }
        else
        {
            ShowNextVipLevel(true);

            int nextLevelVp = SecondVipTools.NextVipLevelExp(vipLevel);
            // Points are measured on the cumulative scale by adding the current level's base
            // requirement. For example, a base of 1000, a next threshold of 3000 and 500 points
            // gives 1500/3000, a progress of 0.5 and 1500 remaining points.
            int currentVp = userData.GetVipPoint() + SecondVipTools.GetVipLevelExp(vipLevel);
            float pointRemain = nextLevelVp - currentVp;
            float vpToGemRate = Service.Get<SecondVipDataManager>().GetVpConvertToGemRate();

            lb_vipExp.text = Utils.NumberFormat(currentVp) + "/" + Utils.NumberFormat(nextLevelVp);
            // The remaining points are converted to gems at the configured rate and truncated to
            // an int; the target level is one above the current level.
            lb_note.text = string.Format(LocalizationText.VIP_NEEDED_POINT_LEVELUP, Utils.NumberFormat((int)(pointRemain * vpToGemRate)), "icon_gem", vipLevel + 1);
            progressBar_vip.value = (float)currentVp / nextLevelVp;
        }
    }

    void ShowNextVipLevel(bool active)
    {
        NGUITools.SetActive(lb_vipExp.gameObject, active);
        NGUITools.SetActive(lb_note.gameObject, active);
    }

    void InitGiftPanel()
    {
        curVipLevel = Service.Get<UserData>().GetVipLevel();
        // Players at level 0 browse level 1 gifts.
        curVipLevel = curVipLevel < 1 ? 1 : curVipLevel;

        UpdateGifts(curVipLevel);
    }

    void UpdateGifts(int vipLv)
    {
        NGUITools.SetActive(btn_next, CheckNext());
        NGUITools.SetActive(btn_previous, CheckPrevious());

        ShowDailyGifts(vipLv);
        ShowPromotionGifts(vipLv);
    }

    void ShowDailyGifts(int vipLv)
    {
        // The claimed marker shows for levels below the player's. The claim button shows at the
        // player's own level while check-ins remain, and the blocked button shows there once the
        // maximum is reached. The VP requirement shows only for levels above the player's.
        NGUITools.SetActive(objClaimedDaily, !CheckClaimAvailable() && CheckPromotionClaimed());
        NGUITools.SetActive(btn_claimDaily, CheckClaimAvailable() && !CheckDailyClaimed());
        NGUITools.SetActive(btn_claimDailyBlocked, CheckClaimAvailable() && CheckDailyClaimed());
        NGUITools.SetActive(lb_RequireVP.gameObject, !CheckPromotionClaimed());

        // The countdown restarts from the time left to the next day on every call.
        timeRemain = Utils.GetNextDayTimeToFloat();
        lb_DailyTitle.text = string.Format(LocalizationText.VIP_LEVEL_DAILY_GIFT, vipLv);
        lb_RequireVP.text = string.Format(LocalizationText.VIP_LEVEL_REQUIRE_VP, Utils.NumberFormat(SecondVipTools.GetVipLevelExp(vipLv)));
        UpdateRemainTime(timeRemain);

        ItemInfo[] items = Utils.GetSecondVipDailyRewards(vipLv);

        // Loops to the larger of the pool size and the item count. For example, a pool of 4 with 2
        // items shows views 0–1 and hides 2–3, while a pool of 1 with 3 items creates two new
        // views.
        int maxCount = dailyItemViews.Count > items.Length ? dailyItemViews.Count : items.Length;
        for (int i = 0; i < maxCount; i++)
        {
            if (i + 1 > dailyItemViews.Count)
            {
                GameObject prefab = NGUITools.AddChild(containerDaiyGift.gameObject, dailyGiftPrefab);
                dailyItemViews.Add(prefab.GetComponent<VIPDailyGiftItemView>());
            }

            if (i < items.Length)
            {
                dailyItemViews[i].Show(items[i]);
            }
            else
            {
                dailyItemViews[i].Hide();
            }
        }

        containerDaiyGift.Reposition();
    }

    void ShowPromotionGifts(int vipLv)
    {
		// Promotion gifts at or below the player's level are marked as claimed; higher levels show
		// the message object instead.
		NGUITools.SetActive (objClaimedPromotion, CheckPromotionClaimed ());
		NGUITools.SetActive (objMessPromotion, !CheckPromotionClaimed ());
        ItemInfo[] items = Utils.GetSecondVipPromotionRewards(vipLv);
        GiftInfo[] gifts = new GiftInfo[items.Length];

        for (int i = 0; i < items.Length; i++)
        {
            // Items are converted to GiftInfo because VIPPromotionGiftItemView displays gifts.
            gifts[i] = Utils.ConvertItemToGift(items[i]);
        }

        int maxCount = promotionItemViews.Count > gifts.Length ? promotionItemViews.Count : gifts.Length;
        for (int i = 0; i < maxCount; i++)
        {
            if (i + 1 > promotionItemViews.Count)
            {
                GameObject prefab = NGUITools.AddChild(containerPromotionGift.gameObject, promotionGiftPrefab);
                promotionItemViews.Add(prefab.GetComponent<VIPPromotionGiftItemView>());
            }

            if (i < gifts.Length)
            {
                promotionItemViews[i].Show(gifts[i]);
            }
            else
            {
                promotionItemViews[i].Hide();
            }
        }

        containerPromotionGift.Reposition();
    }

    void OpenGemShop(GameObject o)
    {
        Service.Get<SignalManager>().showGemShopPopupSignal.Dispatch(new EventDelegate());
    }

    void OpenRulePopup(GameObject o)
    {
        Service.Get<SignalManager>().showVIPGiftRulePopupSignal.Dispatch();
    }

    void Close(GameObject o)
    {
        Hide();
    }

    void ClaimDaily(GameObject o)
    {
        // Only sends the check-in request. The buttons are refreshed when the mediator relays
        // success through OnClaimSuccess.
        Service.Get<SignalManager>().sendSecondVipDailyCheckInSignal.Dispatch(new rot.net.model.send.SendSecondVipDailyCheckIn());
    }

    void OnBlockedClaimDaily(GameObject o)
    {
        Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(LocalizationText.VIP_WAIT_UNTIL_CD_FINISH, Vector3.zero, btn_claimDailyBlocked, 0f));
    }

    void Next(GameObject o)
    {
        // Relies on the Next and Previous buttons being shown only when CheckNext and
        // CheckPrevious allow another step.
        curVipLevel++;
        UpdateGifts(curVipLevel);
    }

    void Previous(GameObject o)
    {
        curVipLevel--;
        UpdateGifts(curVipLevel);
    }

    bool CheckClaimAvailable()
    {
        return curVipLevel == Service.Get<UserData>().GetVipLevel();
    }

    bool CheckDailyClaimed()
    {
        // The daily gift counts as claimed once the check-in count reaches the configured maximum.
        return Service.Get<UserData>().GetVipCheckInCount() >= Service.Get<ConfigManager>().GetConstantConfig().secondVipMaxDailyCheckIn;
    }

    bool CheckPromotionClaimed()
    {
        return curVipLevel <= Service.Get<UserData>().GetVipLevel();
    }

    bool CheckNext()
    {
        return SecondVipTools.IsMaxVipLevel(curVipLevel) == false;
    }

    bool CheckPrevious()
    {
        return SecondVipTools.IsMinVipLevel(curVipLevel) == false;
    }

    #region Observer implementation

    public void UpdateObserver(UserData subcriber, int type)
    {
        // `this != null` uses Unity's object comparison, so a destroyed popup is skipped. Only VIP
        // level updates on an active popup trigger a rebuild, and that rebuild resets the browsed
        // level to the player's.
        if (this != null && type == UpdateType.VIP_LEVEL.GetHashCode() && NGUITools.GetActive(gameObject))
        {
            InitVipPanel();
            InitGiftPanel();
        }
    }

    #endregion

    void UpdateRemainTime(double secondRemain)
    {
        // Adding 60 seconds rounds the minutes up. For example, 3599.5 seconds becomes 3659.5 and
        // shows as 1 h 0 min rather than 0 h 59 min.
        TimeSpan timeSpan = TimeSpan.FromSeconds(secondRemain + 60d);
        lb_cooldown.text = string.Format(LocalizationText.VIP_READY_IN, timeSpan.Hours, timeSpan.Minutes);
    }
}
