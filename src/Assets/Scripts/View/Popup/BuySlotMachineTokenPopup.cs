/*
 * Lets the player choose how many token bundles to buy, prices them by incremental per-purchase
 * cost, and caps the amount at the VIP daily limit. Purchases go out one unit per request.
 * ContinueBuy sends one request and decrements amountMultiply, and each success reruns it until
 * the count hits zero. Show must run first because it sets buyCount and amountMultiply, which
 * Refresh and every check read.
 */
using System.Collections;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net.model.send;
using UnityEngine;

public class BuySlotMachineTokenPopup : BasePopup {

	public GameObject btnBuy;
	public GameObject btnClose;
	public GameObject btnMinus;
	public GameObject btnPlus;

	public GameObject markWarning;
	public UILabel lbAvailable;
	public UILabel lbCost;
	public UILabel lbAmount;

	private rot.config.LuckyCoinProductInfo productInfo;
	/// <summary>
	/// Purchases of this product already recorded in shop data, read once in Show.
	/// </summary>
	private int buyCount;
	/// <summary>
	/// Bundles selected, and during buying the number of requests still to send.
	/// </summary>
	private int amountMultiply;
	private int totalPrice;

	private UITweener[] warningTweens;
	
	protected override void Awake() {
		base.Awake();

		UIEventListener.Get(btnBuy).onClick += Buy;
		UIEventListener.Get(btnClose).onClick += Close;
		UIEventListener.Get(btnPlus).onClick += PlusAmount;
		UIEventListener.Get(btnMinus).onClick += MinusAmount;

		productInfo = Service.Get<ConfigManager>().GetShopConfig().GetSlotMachineTokenInfo();
		// Inactive children are included, and every tween is reset and disabled so the warning
		// stays still until PlayTween.
		warningTweens = markWarning.GetComponentsInChildren<UITweener>(true);
		for(int i = 0; i < warningTweens.Length; i++) {
			warningTweens[i].ResetToBeginning();
			warningTweens[i].enabled = false;
		}

	}

	public void Show() {

		amountMultiply = 1;

		buyCount = 0;
		var boughtData = Service.Get<UserData>().shopData.boughtProductDatas;
		for(int i = 0; i < boughtData.Length; i++) {
			if(boughtData[i].itemId == productInfo.id) {
				buyCount = boughtData[i].purchasedCount;
				break;
			}
		}

		// With limit 5 and buyCount 5, the check is 5 + 1 <= 5, which is false, so the error shows
		// and the popup hides.
		if(IsBuyAvailable()) {
			NGUITools.SetActive(this.gameObject, true);			
		} else {
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.PURCHASE_LIMIT_REACHED, LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
			Hide();
		}
		Refresh();
	}


	internal IEnumerator ContinueBuy() {
		
		yield return null;
		DLog.Log(amountMultiply);
		// Once all units are requested, the input block from the last request is lifted.
		if(amountMultiply <= 0) {
			Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
			Hide();
		} else {
			amountMultiply--;
			var id = Service.Get<ConfigManager>().GetShopConfig().GetSlotMachineTokenInfo().id;
			// The success signal and product id are stored before sending so they are set when the
			// reply arrives.
			WaitResponseShopData.Instance.signal = Service.Get<SignalManager>().onBuyLuckyCoinSuccessSignal;
			WaitResponseShopData.Instance.cookie = id;
			Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new SendBuyItem(id, string.Empty));
			Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
		}
	}

	private void Refresh() {
		totalPrice = 0;
		// Each unit is priced at its own purchase index. With buyCount 2 and three units, prices
		// for purchases 3, 4 and 5 are summed.
		for(int i = 0; i < amountMultiply; i++) {
			totalPrice += Service.Get<ConfigManager>().GetShopConfig().GetIncrementalPrice(productInfo.incrementalPrice, buyCount + 1 + i).gem;
		}
		lbAvailable.text = string.Format(LocalizationText.SLOT_MACHINE_BUY_COIN_AVAILABLE, Service.Get<UserData>().vipPrivileges.luckyCoinMaxBuyTimePerDay - buyCount, Service.Get<UserData>().vipPrivileges.luckyCoinMaxBuyTimePerDay);
		lbCost.text = string.Format(LocalizationText.SLOT_MACHINE_COIN_PRICE, totalPrice);
		lbAmount.text = (productInfo.quantity * amountMultiply).ToString();
	}
		
	private void Close(GameObject o) {
		Hide();
	}

	private void Buy(GameObject o) {

		// Compares gems against the whole batch total from the last Refresh.
		if(IsEnoughGem()) {
			StartCoroutine(ContinueBuy());
		} else {
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.NOT_ENOUGH_GEM, LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
		}
	}

	private void MinusAmount(GameObject o) {
		// Keeps at least one unit selected.
		if(amountMultiply <= 1) {
			return;
		}
		amountMultiply--;
		Refresh();
	}

	private void PlusAmount(GameObject o) {

		// If one more unit would pass the daily limit, the warning plays instead.
		if(!IsBuyAvailable(1)) {
			PlayTween();
			return;
		}
		amountMultiply++;
		Refresh();
	}

	private void PlayTween() {
		for(int i = 0; i < warningTweens.Length; i++) {
			warningTweens[i].ResetToBeginning();
			warningTweens[i].PlayForward();
		}
	}

	private bool IsBuyAvailable(int addFactor = 0) {
		// With buyCount 3, amount 2, addFactor 1 and limit 5, the sum is 6, which is over the
		// limit, so the result is false.
		var result = (buyCount + amountMultiply + addFactor) <= Service.Get<UserData>().vipPrivileges.luckyCoinMaxBuyTimePerDay;
		return result;
	}

	private bool IsEnoughGem() {
		var result = totalPrice <= Service.Get<UserData>().gem;
		return result;
	}
}
