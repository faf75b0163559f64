/*
 * Main chest shop screen with three chest tiers, each with buy-one and buy-ten buttons. Show loads
 * each tier's data and sets its prices. Every frame, Update turns that data into either a
 * countdown to the next free draw or a free or paid buy-one price. Update also reruns CheckNotify
 * about every half second to toggle the notice badges from the user's trial items. Each buy button
 * sends a purchase request with a fixed product id; the reply arrives on
 * chestShopBuyRespondSignal.
 */
using UnityEngine;
using rot.main.datamanager;
using rot.main.view;
using rot.config;
using rot.net;
using drataTo.Utils.Core;

public class ChestShopPopup : BasePopup {

	private const float DELAY	= 0.5f;
	/// <summary>
	/// Seconds since the last CheckNotify. CheckNotify resets it to zero, so Update reaches DELAY
	/// again and the check repeats.
	/// </summary>
	private float time = 0f;
	public ButtonView vipChestViewButton;
	public UILabel requirementNoti;

	public UITexture bg;

	public GameObject notify_gold_buy1;
	public GameObject notify_premium_buy1;
	public UILabel vipChestRequirement;

	/**
	* 0 is bronze, 1 is silver, 2 is gold 
	**/
	public ShopChestData[] chestShopData;
	public UILabel[] freeCountdownLabel;
	public UILabel[] numOfFreeChanceNoti;
	public ButtonView[] buyOneButtons;
	public ButtonView[] buyTenButtons;
	public ChestShopRevealContent2[] revealContent;

	protected override void Awake()
	{
		base.Awake();
		EventDelegate backEvent = new EventDelegate (delegate() {
			BackPopup();
		});

		// Asks for a resource panel showing gold and gems under this popup, with a back action
		// that calls BackPopup.
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject,
			new UpdateType[] { UpdateType.GOLD, UpdateType.GEM },
			LocalizationText.SHOP_HEROES,
			backEvent,
			UserResourcesLeftCornerType.None));

		RotTextureTools.OnGetTextureSuccess getTextureSucccess = delegate(Texture texture) {
			bg.mainTexture = texture;
		};
		// The background texture arrives through the success callback, possibly later than Awake.
		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_HERO_AND_ITEM,  getTextureSucccess);


		buyOneButtons [0].clickSignal.AddListener (BuyOneItemBronze);
		buyOneButtons [1].clickSignal.AddListener (BuyOneItemSilver);
		buyOneButtons [2].clickSignal.AddListener (BuyOneItemGold);

		buyTenButtons [0].clickSignal.AddListener (BuyTenItemBronze);
		buyTenButtons [1].clickSignal.AddListener (BuyTenItemSilver);
		buyTenButtons [2].clickSignal.AddListener (BuyTenItemGold);
	}

	void Start()
	{
		// Fills the VIP requirement into the localized format string.
		vipChestRequirement.text = string.Format (Localization.Get ("REQUIRE_VIP_TO_UNLOCK"), Service.Get<ConfigManager>().GetVipConfig().GetVipRequirementOfVipChest());
	}

	protected override void onEnable ()
	{
		base.onEnable ();
		Service.Get<TutorialManager>().Dispatch(TutorialKey.SHOP_DRAW);
	}

	public void Show()
	{
		chestShopData = new ShopChestData[3];
		for (int i = 0; i < 3; i++) {
			// Indices 0–2 are cast to ChestType. The three label, button and reveal arrays are
			// indexed the same way and need at least three entries.
			chestShopData[i] = Service.Get<ShopGeneralData> ().GetChestShopData ((ChestType)i);
			revealContent[i].SetPrice(chestShopData[i]);
			revealContent[i].RevealContent1();
		}

		NGUITools.SetActive(gameObject, true);

		// Only a vipChestEnable value of exactly 1 shows the VIP chest button; any other value
		// shows the requirement notice instead.
		if (Service.Get<UserData> ().vipPrivileges.vipChestEnable == 1) {
			NGUITools.SetActive (vipChestViewButton.gameObject, true);
			NGUITools.SetActive (requirementNoti.gameObject, false);
		} else {
			NGUITools.SetActive(vipChestViewButton.gameObject, false);
			NGUITools.SetActive (requirementNoti.gameObject, true);
		}

		CheckNotify ();
	}

	public void BuyOneItemBronze()
	{
		BuyItem (10000001);
	}

	public void BuyTenItemBronze(){
		BuyItem (10000002);
	}

	public void BuyOneItemSilver()
	{
		BuyItem (10000003);
	}

	public void BuyTenItemSilver()
	{
		BuyItem (10000004);
	}

	public void BuyOneItemGold()
	{
		BuyItem (10000005);
	}

	public void BuyTenItemGold(){
		BuyItem (10000006);
	}

	/// <summary>
	/// Stores the response signal and the item id as cookie in the WaitResponseShopData singleton
	/// before dispatching the buy request.
	/// </summary>
	public void BuyItem(int itemID)
	{
		WaitResponseShopData.Instance.signal = Service.Get<SignalManager>().chestShopBuyRespondSignal;
		WaitResponseShopData.Instance.cookie = itemID;
		Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_CHEST;
		Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new rot.net.model.send.SendBuyItem(itemID));
	}

	void Update()
	{
		for (int i = 0; i < 3; i ++) {
			if (chestShopData != null && chestShopData[i] != null) {
				// With no free chances left, the recovery time is cleared, so the countdown is
				// never shown and the price falls back to paid.
				if(chestShopData[i].numOfFreeChanceLeft <= 0){
					chestShopData[i].fullyRecoveredTime = string.Empty;
				}

				float freeTimeDelay;
				if(!string.IsNullOrEmpty(chestShopData[i].fullyRecoveredTime)){
					// An expired recovery time is also cleared, so later frames skip the time
					// calculation.
					freeTimeDelay = Utils.GetDeltaTimeUtcFromCurToFuture(chestShopData[i].fullyRecoveredTime);
					if(freeTimeDelay <= 0){
						chestShopData[i].fullyRecoveredTime = string.Empty;
						freeTimeDelay = 0;
					} 
				} else {
					freeTimeDelay = 0f;
				}

				// While the countdown runs, the paid price is shown and the countdown label
				// appears only if free chances remain. After the countdown, the price is marked
				// "free" and the text flashes while chances remain, and the free-chance counter
				// reads left/total.
				if(freeTimeDelay > 0){
					// reset price UI
					revealContent[i].priceOneView.SetPrice(chestShopData[i].oneGoldPrice, chestShopData[i].oneGemPrice);

					revealContent[i].SetBuy1BtnFree(false);

					if(chestShopData[i].numOfFreeChanceLeft > 0){
						freeCountdownLabel[i].text = GetFreeTimeDelay(freeTimeDelay);
						NGUITools.SetActive(freeCountdownLabel[i].gameObject, true);
					} else {
						NGUITools.SetActive(freeCountdownLabel[i].gameObject, false);
					}
					NGUITools.SetActive(numOfFreeChanceNoti[i].gameObject, false);
				} else {
					// reset button and countdown and price
					NGUITools.SetActive(freeCountdownLabel[i].gameObject, false);
					revealContent[i].priceOneView.SetPrice(chestShopData[i].oneGoldPrice, chestShopData[i].oneGemPrice, chestShopData[i].numOfFreeChanceLeft > 0 ? "free" : string.Empty);

					revealContent[i].SetBuy1BtnFree(chestShopData[i].numOfFreeChanceLeft > 0);

					if(chestShopData[i].totalNumOfFreeChance > 0){
						numOfFreeChanceNoti[i].text = LocalizationText.CHESTSHOP_FREECHANCE + chestShopData[i].numOfFreeChanceLeft + "/" + chestShopData[i].totalNumOfFreeChance;
						NGUITools.SetActive(numOfFreeChanceNoti[i].gameObject, true);
						if(chestShopData[i].numOfFreeChanceLeft > 0){
							revealContent[i].customFlashingText.FlashingText(true);
						} else {
							revealContent[i].customFlashingText.FlashingText(false);
						}
					} else {
						NGUITools.SetActive(numOfFreeChanceNoti[i].gameObject, false);
						if(revealContent[i].customFlashingText != null){
							revealContent[i].customFlashingText.FlashingText(false);
						}
					}
				}
			} else {
				NGUITools.SetActive(freeCountdownLabel[i].gameObject, false);
				NGUITools.SetActive(numOfFreeChanceNoti[i].gameObject, false);
			}
		}
		// When time reaches DELAY, CheckNotify resets it to zero, which restarts the half-second
		// cycle.
		if (time < DELAY) {
			time += Time.deltaTime;
			if (time >= DELAY)
			{
				CheckNotify();
			}
		}
	}

	/// <summary>
	/// Formats seconds as zero-padded hours, minutes and seconds after the localized prefix. For
	/// example, 3725.4 gives 1 h, remainder 125.4, then 2 min, remainder 5.4, then " 01:02:05".
	/// Hours of 100 or more print all their digits.
	/// </summary>
	private string GetFreeTimeDelay(float timeLeft){
		if(timeLeft <= 0){
			return Localization.Get("CHESTSHOP_FREE_IN") + " 00:00:00";
		}

		string timeDelayTxt = " ";
		int hour = (int)(timeLeft / 3600f);
		timeLeft %= 3600f;
		timeDelayTxt += ((hour < 10) ? "0" : string.Empty) + hour;

		int minute = (int)(timeLeft / 60f);
		timeLeft %= 60f;

		timeDelayTxt += ":" + ((minute < 10) ? "0" : string.Empty) + minute + ":" + (((int)timeLeft < 10) ? "0" : string.Empty) + (int)timeLeft;

		return Localization.Get("CHESTSHOP_FREE_IN") + timeDelayTxt;
	}

	private void CheckNotify()
	{
		// Both badges are cleared first, then switched on for any trial item with positive delay
		// and remaining trials. The ids compared are the ones the bronze and silver buy-one
		// buttons send.
		NGUITools.SetActive(notify_gold_buy1, false);
		NGUITools.SetActive(notify_premium_buy1, false);
		time = 0;
		ShopData shopData = Service.Get<UserData>().shopData;
		if (shopData.trialItemDatas.Length > 0)
		{
			for (int i = 0; i < shopData.trialItemDatas.Length; i++)
			{
				KeyData dataKey = shopData.trialItemDatas[i].keyData;
				long timeDelay = Utils.GetDeltaTimeUtc(dataKey.fullyRecoveredTime);
				if (timeDelay > 0 && shopData.trialItemDatas[i].remainingTrials > 0)
				{
					if (shopData.trialItemDatas[i].itemId == 10000001)
					{
						NGUITools.SetActive(notify_gold_buy1, true);
					}
					else if (shopData.trialItemDatas[i].itemId == 10000003)
					{
						NGUITools.SetActive(notify_premium_buy1, true);
					}
				}
			}
		}
	}
}
