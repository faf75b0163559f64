/*
 * Popup for a combine scroll's details and the places it can be obtained. Show only activates the
 * popup. The helpers fill fixed go-to slots from TakenPlaceUtils: slot 0 for the secret shop, slot
 * 1 for the chest shop, slot 2 for the arena shop, and slots 3 onward one per taken-place id.
 * HideGoTo hides every slot.
 */
using System.Collections.Generic;
using UnityEngine;
using rot.config;
using rot.net;
using drataTo.Utils.Core;
using EventType = rot.main.datamanager.EventType;

public class CombineScrollInfoPopup : BasePopup
{
	public UILabel lb_name;
	public UILabel lb_possession;
	public UILabel lb_description;
	public UISprite bg_quality;
	public UISprite icon;

	public GameObject btn_close;
	private int scrollId;
	private CombineScrollGoToView[] goToViews;
	
	protected override void Awake ()
	{
		base.Awake ();
		// Collects the go-to slots in hierarchy order, inactive ones included. The fixed slot
		// indices depend on that order.
		goToViews = GetComponentsInChildren<CombineScrollGoToView>(true);
		UIEventListener.Get (btn_close).onClick += Hide;
	}
		
	public void Show (int collectID)
	{
		NGUITools.SetActive (gameObject, true);
	}

	private void HideGoTo ()
	{
		for (int i = 0; i < goToViews.Length; i++) {
			goToViews [i].Hide ();
		}
	}

	private void ShowSceretPlace ()
	{
		int id = 0;
		string name = string.Empty;
		bool isOpened = false;
		// The utility fills id, name and opened state through ref parameters. The defaults 0,
		// empty and false are what the slot receives if it leaves them unset.
		TakenPlaceUtils.ScrollPlaceInSecretShop (scrollId, ref id, ref name, ref isOpened);
		goToViews [0].Show (id, name, isOpened);
	}

	private void ShowShopChest ()
	{
		int id = 0;
		string name = string.Empty;
		bool isOpened = false;
		TakenPlaceUtils.ShopChestPlace (scrollId, ref id, ref name, ref isOpened);
		goToViews [1].Show (id, name, isOpened);
	}

	private void ShowShopArena ()
	{
		int id = 0;
		string name = string.Empty;
		bool isOpened = false;
		TakenPlaceUtils.ScrollPlaceInArenaShop (scrollId, ref id, ref name, ref isOpened);
		goToViews [2].Show (id, name, isOpened);
	}

	private void ShowWithTakenPlace (List<int> takenPlaceId)
	{
		// Slot index is offset by three: a list of two ids fills slots 3 and 4. The slot array
		// therefore needs at least three more entries than the list.
		for (int i = 0; i < takenPlaceId.Count; i++) {
			goToViews [i + 3].Show (takenPlaceId [i]);
		}
	}

	private void Hide (GameObject o)
	{
		NGUITools.SetActive (gameObject, false);
	}
}
