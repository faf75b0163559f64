/*
 * Shows the cards a chest purchase returned and lets the player reveal them. Show resets the card
 * views, fills the price from the chest config and starts Process. Process waits a frame, fills
 * the cards from the server results, deals them in, waits for the dealing animation and then
 * switches to READY. The state field drives RefreshButtons. DONE is reached either when the shared
 * afterFlip callback has counted a flip for every filled card, or when FlipAllCards finishes.
 */
using System;
using UnityEngine;
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using rot.main.datamanager;
using System.Collections;
using rot.net.model.send;
using rot.net.model;
using rot.main.view;
using rot.config;
using drataTo.Utils.Core;

public class ChestShopBoughtPopup : BasePopup {

	private enum PopupState
	{
		DRAWING,
		READY,
		FLIPPING,
		DONE
	}

	/// <summary>
	/// Card slot used when a single item is bought. DrawCard repeats it as the literal 2, so both
	/// must change together.
	/// </summary>
	private const int DEFAULT_INDEX = 2;
	private const int MAX_ITEM 		= 10;
	private const float DEFAULT_DURATION = 0.25f;

	public int thisChestId;

	public int numOfItems;

	public GameObject cardContainer;

	public ButtonView contButton;
	public ButtonView buyMoreButton;
	public ButtonView openAllBtn;

	public UILabel priceLabel;
	public UISprite currencyIcon;

	public AnimationCurve drawCardCurve;
	public AnimationCurve flipCardCurve;

	public UITweener[] shakeTween;

	/// <summary>
	/// Taken from cardContainer's children, inactive ones included. The loops index it up to
	/// MAX_ITEM, so the container needs at least ten of these views.
	/// </summary>
	private ChestShopReceivedItemView[] items;

	private PopupState state;

	public float defaultDelay = 0.1f;

	private bool isBuy1, isInited;
	private float drawDuration;

	/// <summary>
	/// Number of flips still awaited before the popup counts as done. ProcessResult resets it on
	/// each purchase, and the afterFlip delegate counts it down.
	/// </summary>
	private int currentReadyCard;

	private bool isFakeData = false;

	protected override void Awake()
	{
		base.Awake();
		buyMoreButton.clickSignal.AddListener (BuyMoreButtonListener);
		contButton.clickSignal.AddListener (ContinueButtonListener);
		openAllBtn.clickSignal.AddListener (OpenAllBtnListener);
		items = cardContainer.GetComponentsInChildren <ChestShopReceivedItemView> (true);
	}

	protected override void OnDestroy()
	{
		buyMoreButton.clickSignal.RemoveListener (BuyMoreButtonListener);
		contButton.clickSignal.RemoveListener (ContinueButtonListener);
		openAllBtn.clickSignal.RemoveListener (OpenAllBtnListener);
	}

	protected override void onEnable ()
	{
		base.onEnable ();
	}

	public void Show(ISFSArray results, int thisChestId, bool isFakeData = false)
	{

		DLog.Log("chest id: " + thisChestId + " isFakeData " + isFakeData);
		DLog.Log(LitJson2.JsonMapper.ToJson(results));

		this.isFakeData = isFakeData;
		SoundManager.Get().PlaySfx(UISfx.PURCHASE_SUCCESS);

		this.thisChestId = thisChestId;
		// At most ten results are used; any beyond that are ignored.
		numOfItems = Mathf.Min(MAX_ITEM, results.Count);
		state = PopupState.DRAWING;

		ShopItemProductInfo cp = Service.Get<ConfigManager> ().GetChestShopConfig ().GetChestShopProductInfo(thisChestId);

		// Gold wins when both prices are set. When neither is positive, the label and icon keep
		// whatever they last showed.
		if (cp.gold > 0) {
			priceLabel.text = Utils.NumberFormat(cp.gold);
			currencyIcon.spriteName = "gold";
		} else if (cp.gem > 0) {
			priceLabel.text = Utils.NumberFormat(cp.gem);
			currencyIcon.spriteName = "gem";
		}

		NGUITools.SetActive(gameObject, true);
		RefreshButtons ();

		// Runs its body only once per instance. Later purchases reuse the same delegates, which
		// read the current field values.
		SetupCallback ();

		for (int i = 0; i < MAX_ITEM; i++) {
			items [i].Hide ();
		}
		StartCoroutine (Process(results));
	}

	/// <summary>
	/// The frame yields give the freshly activated popup and its hidden cards a frame before the
	/// data is applied and the deal starts. Ready fires after drawDuration, which ProcessResult
	/// computes.
	/// </summary>
	private IEnumerator Process(ISFSArray results)
	{
		yield return null;
		ProcessResult (results);
		yield return null;
		DrawCard ();
		yield return new WaitForSeconds (drawDuration);
		Ready ();
	}

	private void DrawCard()
	{
		for (int i = 0; i < MAX_ITEM; i++) {
			// For a single buy only the centre slot is shown. For ten, each card's delay grows
			// with its index: with the default 0.1 s, card 0 starts at 0.1 s and card 9 at 1.0 s.
			if (isBuy1) {
				if (i == 2) {
					items [i].Display (i, defaultDelay, DEFAULT_DURATION, drawCardCurve, flipCardCurve);
				} else {
					items [i].Hide ();
				}
			} else {
				items [i].Display (i, defaultDelay * (i+1), DEFAULT_DURATION, drawCardCurve, flipCardCurve);
			}
		}
	}

	private void Ready()
	{
		state = PopupState.READY;
		RefreshButtons ();
		for (int i = 0; i < MAX_ITEM; i++) {
			items [i].Ready ();
		}
	}

	/// <summary>
	/// Hides this popup and re-sends the same purchase request that ChestShopPopup.BuyItem builds,
	/// with this chest's id as the response cookie.
	/// </summary>
	public void BuyMoreButtonListener()
	{
		NGUITools.SetActive(gameObject, false);

		DLog.Log("579342 buy more of " + thisChestId);

		WaitResponseShopData.Instance.signal = Service.Get<SignalManager>().chestShopBuyRespondSignal;
		WaitResponseShopData.Instance.cookie = thisChestId;
		Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_CHEST;
		Service.Get<SignalManager>().sendBuyItemSignal.Dispatch (new SendBuyItem (thisChestId));
	}

    public void ContinueButtonListener()
	{
		NGUITools.SetActive(gameObject, false);
    }

	public void OpenAllBtnListener(){
		// Buttons are hidden while the cards flip. FlipAllCards moves the popup to DONE
		// afterwards.
		state = PopupState.FLIPPING;
		RefreshButtons ();
		StartCoroutine( FlipAllCards());
	}

    public void ProcessResult(ISFSArray results)
	{
		// Any result count below ten takes the single-buy path, and only the first result is read.
		// drawDuration covers the last card's delay plus its animation plus 0.1 s: single buy
		// 0.1+0.25+0.1 = 0.45 s, ten cards 1.0+0.25+0.1 = 1.35 s.
		if (results.Count < MAX_ITEM) {
			// buy 1
			isBuy1 = true;
			drawDuration = defaultDelay + DEFAULT_DURATION + 0.1f;
			currentReadyCard = 1;
			ProcessItem (new ItemInfo (results.GetSFSObject (0)), DEFAULT_INDEX);
		} else {
			// buy 10
			isBuy1 = false;
			drawDuration = defaultDelay * 10f + DEFAULT_DURATION + 0.1f;
			currentReadyCard = MAX_ITEM;
			for (int i = 0; i < MAX_ITEM; i++) {
				ProcessItem (new ItemInfo(results.GetSFSObject(i)), i);
			}
		}
	}

	private void ProcessItem(ItemInfo result, int index)
	{
		items [index].SetData (result, new Vector3 (0, 200f, 0), isFakeData);
	}

	private IEnumerator FlipAllCards()
	{
		// Waits defaultDelay only before cards that report themselves flippable, so already-open
		// cards cost no time. Flip is still called on every card.
		for (int i = 0; i < MAX_ITEM; i++) {
			if (items [i].IsFlippable ()) {
				yield return new WaitForSeconds (defaultDelay);
			}
			items[i].Flip ();
		}

		// Sets DONE itself, even if afterFlip already did so because every counted flip arrived.
		yield return new WaitForSeconds (defaultDelay);
		state = PopupState.DONE;
		RefreshButtons ();
	}

	private void RefreshButtons()
	{
		switch (state) {
			case PopupState.DRAWING:
			case PopupState.FLIPPING:
				contButton.SetActive (false);
				buyMoreButton.SetActive (false);
				openAllBtn.SetActive (false);
				break;
			case PopupState.READY:
				contButton.SetActive (false);
				buyMoreButton.SetActive (false);
				openAllBtn.SetActive (true);
			// The tutorial hook fires on every change into READY or DONE.
			Service.Get<TutorialManager>().Dispatch(TutorialKey.SHOP_HEROES_SUCCESS_OPENALL);
				break;
			case PopupState.DONE:
				contButton.SetActive (true);
				buyMoreButton.SetActive (true);
				openAllBtn.SetActive (false);
		Service.Get<TutorialManager>().Dispatch(TutorialKey.SHOP_DRAW_FINISH);
				break;
		}
	}

	private void SetupCallback()
	{
		if (isInited) {
			return;
		}
		isInited = true;

		// Shared by all ten cards. When the countdown reaches zero (1 for a single buy, 10 for
		// ten), the popup switches to DONE.
		EventDelegate afterFlip = new EventDelegate (delegate{
			currentReadyCard--;
			if (currentReadyCard <= 0)
			{
				state = PopupState.DONE;
				RefreshButtons();
			}
		});

		// Restarts every shake tween from its start whenever any card raises its shake event.
		EventDelegate shakeAction = new EventDelegate (delegate{
			for (int i = 0; i < shakeTween.Length; i++) {
				shakeTween[i].ResetToBeginning();
				shakeTween[i].PlayForward();
			}
		});

		for (int i = 0; i < MAX_ITEM; i++) {
			items [i].SetFlipEvent (afterFlip);
			items [i].SetShakeEvent (shakeAction);
		}
	}

}
