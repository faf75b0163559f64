/*
 * Asks the player to confirm combining two heroes with a combine scroll. Awake builds the two hero
 * card slots once. Show reads the current selection from HeroCombineManager each time the popup
 * opens. Accept hides the popup and sends the two hero ids on sendCombineHeroSignal, and
 * CombineConfirmPopupMediator forwards them. Cancel only hides.
 */
using UnityEngine;
using System.Xml.Schema;
using strange.extensions.signal.impl;
using rot.main.datamanager;
using drataTo.Utils.Core;

public class CombineConfirmPopup : BasePopup
{
	private const int CARD_WIDTH = 110;
	private const int CARD_HEIGHT = 138;

	public UILabel tittle;
	public UILabel content_1;
	public UILabel content_2;
	public GameObject btn_cancel;
	public GameObject btn_ok;
	public CombineScrollView combineScrollView;

	public GameObject combineResult;
	public UITable table;

	private CardView[] cardViews;
	private UILabel btn_cancel_text;
	private UILabel btn_ok_text;

	/// <summary>
	/// Carries exactly two hero ids, first hero then second hero.
	/// </summary>
	internal Signal<int[]> sendCombineHeroSignal = new Signal<int[]> ();

	protected override void Awake ()
	{
		base.Awake ();
		cardViews = new CardView[2];
		// Two cards are instantiated from the inventory item prefab under the table and resized to
		// 110×138. Each gets its CardView mapped before being stored, and the result slot is
		// mapped the same way.
		GameObject cardPrefabs = Service.Get<RotAssetLoader> ().Load<GameObject> ("GUIPrefabs/Inventory/BaseInventoryItem");
		for (int i = 0; i < 2; i++) {
			GameObject temp = NGUITools.AddChild (table.gameObject, cardPrefabs);
			UISprite card = temp.GetComponent<UISprite> ();
			card.width = CARD_WIDTH; 
			card.height = CARD_HEIGHT;
			InventoryTools.MapClassValue<CardView> (temp);
			cardViews [i] = temp.GetComponent<CardView> ();
		}
		InventoryTools.MapClassValue<CardView> (combineResult);

		UIEventListener.Get (btn_cancel).onClick += Cancel;
		UIEventListener.Get (btn_ok).onClick += Accept;
		btn_cancel_text = btn_cancel.GetComponentInChildren<UILabel> ();
		btn_ok_text = btn_ok.GetComponentInChildren<UILabel> ();
	}

	protected override void onEnable ()
	{
		base.onEnable ();
		Service.Get<TutorialManager>().Dispatch(TutorialKey.COMBINE_CONFIRM_POPUP);
	}

	public void Show ()
	{
		NGUITools.SetActive (gameObject, true);
		tittle.text = LocalizationText.COMBINE;
		HeroCombineManager manager = Service.Get<HeroCombineManager> ();
		UserCollectData userCollectData = Service.Get<UserCollectData> ();
		int firstId = manager.GetFirstHero ();
		int secondId = manager.GetSeconHero ();
		int combineScrollId = manager.GetCombineScroll ();
		HeroCollectData firstHero = userCollectData.GetHeroCollectData (firstId);
		HeroCollectData secondHero = userCollectData.GetHeroCollectData (secondId);
		CombineScrollCollectData combineScroll = userCollectData.GetCombineScrollCollectData (combineScrollId);

		cardViews [0].Show (firstHero);
		cardViews [1].Show (secondHero);
		// The result hero is deliberately shown as an unknown card.
		combineResult.GetComponent<CardView> ().ShowAnonymous ();
		combineScrollView.Show (combineScroll);
		content_1.text = LocalizationText.COMBINE_CONFIRM_CONTENT_1;
		content_2.text = LocalizationText.COMBINE_CONFIRM_CONTENT_2;
		btn_cancel_text.text = LocalizationText.CANCEL;
		btn_ok_text.text = LocalizationText.COMBINE;
		btn_ok_text.text = LocalizationText.COMBINE;
	}

	private void Cancel (GameObject o)
	{
		Hide ();
	}

	private void Accept (GameObject o)
	{
		HeroCombineManager manager = Service.Get<HeroCombineManager> ();
		// The popup is hidden before dispatching, and the ids are re-read from the manager rather
		// than taken from what Show displayed.
		NGUITools.SetActive (gameObject, false);
		int[] temp = new int[2];
		temp [0] = manager.GetFirstHero ();
		temp [1] = manager.GetSeconHero ();
		sendCombineHeroSignal.Dispatch (temp);
	}
}
