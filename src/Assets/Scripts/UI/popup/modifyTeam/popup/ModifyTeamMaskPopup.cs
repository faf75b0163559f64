/*
 * Overlay shown during team editing that dims the screen except for the selected team slot and the
 * inventory panel. Show sizes a background and a mesh mask to the inventory area, clones the
 * active slot objects and the selected card on top of the dimming, covers inactive slots, and
 * starts particle highlights. While the overlay is open it listens to every UICamera click.
 * Clicking an inventory item adds or swaps that hero against the selected slot, sent to the server
 * or applied locally depending on a flag. Other clicks close the overlay through a signal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using rot.main.view;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;

public class ModifyTeamMaskPopup : View
{
	public UIWidget[] slotMask;
	public UISprite inventoryRect;
	public UISprite arrow;
	public MeshRenderer inventoryMask;
	public GameObject mask;

	/// <summary>
	/// Last object whose click listener was turned off; OnDisable turns it back on if the overlay
	/// closes partway through DelayHide.
	/// </summary>
	GameObject curObjClick;
	readonly string MASK = "modifyTeamMask";
	/// <summary>
	/// Scale factor from inventory pixel size to mask mesh scale, for example 400x300 pixels at
	/// scale 1 gives 1.24 by 0.93.
	/// </summary>
	float RATIO = .31f;
	/// <summary>
	/// Keys are slot indices from the active-slot list; key 6 holds the clone of the card selected
	/// in the inventory.
	/// </summary>
	Dictionary<int, GameObject> clones;
	/// <summary>
	/// Entry 0 circles the selected slot's clone and entry 1 circles the inventory rectangle.
	/// </summary>
	ParticleRunAroundFx[] particleRunAroundFx;

	public bool isShowArrow = true;

	void Awake()
	{
		inventoryRect.enabled = false;

		particleRunAroundFx = new ParticleRunAroundFx[2];
		for (int i = 0; i < particleRunAroundFx.Length; i++)
		{
			particleRunAroundFx [i] = Utils.SpawnParticleRunAroundFx(inventoryRect.transform.parent.gameObject);
		}
	}

	/// <summary>
	/// Order matters: AnchorBg sets the inventory rectangle's size and isShowArrow, AnchorMesh
	/// reads that size, and CloneSlot must fill clones before ActiveEffect looks up the selected
	/// slot. The global click handler added here is removed in OnDisable.
	/// </summary>
	public void Show()
	{
		NGUITools.SetActiveSelf(gameObject, true);
		UICamera.onClick += this.OnClick;
		isShowArrow = true;
		curObjClick = null;

		AnchorBg();
		AnchorMesh();
		CloneSlot();
		SyncMask();

		RotCoroutiner.StartCoroutine(ActiveEffect());

		// Send event tutorial
		Service.Get<TutorialManager>().Dispatch(TutorialKey.SHOW_EDITTEAM_MASK);

		RotCoroutiner.StartCoroutine(DelayActiveArrow());

	}

	/// <summary>
	/// Waits two frames and then shows the arrow only if AnchorBg found a usable inventory area.
	/// </summary>
	IEnumerator DelayActiveArrow()
	{
		yield return null;

		yield return null;
		if(isShowArrow)
		{
			SetActiveArrow(true);
		}
		else
		{
			SetActiveArrow(false);
		}
	}
		
	void OnDisable()
	{
		UICamera.onClick -= this.OnClick;
		for (int i = 0; i < particleRunAroundFx.Length; i++) 
		{
			particleRunAroundFx [i].Stop ();
		}

		SetActiveObjEvent(curObjClick, true);
	}
		
	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}

	/// <summary>
	/// If the inventory center widget is present, active and not hidden, the rectangle copies its
	/// position, scale and size, and the inventory highlight is shown. Otherwise the full-screen
	/// mask is shown instead and the arrow is suppressed.
	/// </summary>
	void AnchorBg()
	{
		bool validInventory = true;
		UIWidget inventoryCenter = Service.Get<ModifyTeamCacheData>().InventoryCenterPoint;

		if (inventoryCenter != null && NGUITools.GetActive(inventoryCenter) && !Service.Get<ModifyTeamCacheData>().hideInventory)
		{
			Utils.SetPosition(inventoryRect.gameObject, inventoryCenter.gameObject);
			Utils.AnchorScale(inventoryRect.gameObject, inventoryCenter.gameObject);
			inventoryRect.width = inventoryCenter.width;
			inventoryRect.height = inventoryCenter.height;
		}
		else
		{
			validInventory = false;
		}

		isShowArrow = validInventory;

		NGUITools.SetActive(inventoryRect.gameObject, validInventory);
		NGUITools.SetActive(inventoryMask.gameObject, validInventory);
		NGUITools.SetActive(particleRunAroundFx[1].gameObject,validInventory);

		NGUITools.SetActive(mask, !validInventory);
	}

	void AnchorMesh()
	{
		Utils.SetPosition(inventoryMask.gameObject, inventoryRect.gameObject);

		// Both dimensions use the x scale, so the mask assumes uniform scale on the rectangle.
		float width = inventoryRect.width * inventoryRect.transform.localScale.x;
		float height = inventoryRect.height * inventoryRect.transform.localScale.x;
		float ratioWidth = width / 100 * RATIO;
		float ratioHeight = height / 100 * RATIO;

		inventoryMask.transform.localScale = new Vector3(ratioWidth, ratioHeight, 1);
	}

	/// <summary>
	/// Destroys the clone objects; CloneSlot then replaces the dictionary with a new one.
	/// </summary>
	void ClearClone()
	{
		if (clones != null)
		{
            foreach(KeyValuePair<int, GameObject> pair in clones)
            {
                NGUITools.Destroy(pair.Value);
            }
		}
	}

	void CloneSlot()
	{
		ClearClone();
		clones = new Dictionary<int, GameObject>();
		Dictionary<int, GameObject> listSlot = Service.Get<ModifyTeamCacheData>().GetListSlotActive();

        foreach(KeyValuePair<int, GameObject> pair in listSlot)
        {
            // Each active slot gets a visual copy at the same position, drawn under the UI
            // camera's parent.
            GameObject cloneObj = CloneObj (pair.Value);
			clones.Add (pair.Key, cloneObj);
        }

		GameObject selectedInventory = Service.Get<ModifyTeamCacheData>().CardSelectedInInventoy;
		if (selectedInventory != null) {
			clones.Add (6, CloneObj (selectedInventory));
		}
	}

	/// <summary>
	/// Copies have their BoxColliders removed so they only show the slot and never take clicks.
	/// </summary>
	GameObject CloneObj(GameObject original)
	{
		Camera uiCamera = NGUITools.FindCameraForLayer (inventoryRect.gameObject.layer);
		GameObject clone = Utils.CloneObjectClearComponent (uiCamera.transform.parent.gameObject, original);
		Utils.SetPosition (clone, original);

		// Disable un-need component
		BoxCollider[] boxes = clone.GetComponentsInChildren<BoxCollider> ();
		for (int i = 0; i < boxes.Length; i++)
		{
			Destroy (boxes[i]);
		}

		return clone;
	}

	#region Event Handle

	/// <summary>
	/// Handles clicks on a collider whose camera is not drawn above this overlay's camera. A click
	/// on a slot, counted when it is not an inventory item and there is no scroll view or no
	/// inventory center, or a click on the already selected item closes the overlay. A clickable
	/// inventory item is applied to the team and the overlay stays open. Outside those cases, only
	/// a click on the tagged mask closes the overlay.
	/// </summary>
	void OnClick(GameObject o)
	{
		UIDragScrollView scroll = o.GetComponent<UIDragScrollView>();
		BaseInventoryItemView inventoryItemView = o.GetComponent<BaseInventoryItemView>();
		BoxCollider boxCollider = o.GetComponent<BoxCollider>();

		Camera uiCameraRoot = NGUITools.FindCameraForLayer(gameObject.layer);
		Camera uiCamera = NGUITools.FindCameraForLayer(o.layer);
        
		if (boxCollider && uiCameraRoot.depth >= uiCamera.depth)
		{
			UIWidget inventoryCenter = Service.Get<ModifyTeamCacheData>().InventoryCenterPoint;
			bool clickOnSlot = (scroll == null || inventoryCenter == null) && inventoryItemView == null;
			if (clickOnSlot || !IsValidSelect(inventoryItemView))
			{
				ClearClone();
				RotCoroutiner.StartCoroutine(DelayHide(o, true));
			} 
			else if (inventoryItemView != null && inventoryItemView.IsCanClick())
			{
				AddToTeam2(inventoryItemView);
				RotCoroutiner.StartCoroutine(DelayHide(o, false));
			}
		} 
		else if (o.tag == MASK)
		{
			ClearClone();
			RotCoroutiner.StartCoroutine(DelayHide(o, true));
		}
	}

	/// <summary>
	/// False when the clicked item is the same view as the current selection.
	/// </summary>
	bool IsValidSelect(BaseInventoryItemView inventoryItemView)
	{
		return inventoryItemView != Service.Get<ModifyTeamCacheData> ().GetCurItemSelect ();
	}

	/// <summary>
	/// Validate expects the team-slot item first. If the current selection is not a slot, the
	/// clicked item is passed as the slot.
	/// </summary>
	void AddToTeam2(BaseInventoryItemView item)
	{
		ItemSelectedData itemA = new ItemSelectedData(Service.Get<ModifyTeamCacheData>().GetCurItemSelect());
		ItemSelectedData itemB = new ItemSelectedData(item);

		if (itemA.GetSource() == ItemSelectSource.TEAM_SLOT)
		{
			Validate(itemA, itemB);
		}
		else
		{
			Validate(itemB, itemA);
		}
	}

	/// <summary>
	/// slotCollectID is the hero id in the chosen slot, with -1 for empty. The change is refused
	/// when it would leave the same hero in place, or when on a scenario team it would move the
	/// hero at slot 0 into an empty slot. ADD applies when the hero is not in the team. SWAP works
	/// out the direction: if slot 2 holds a hero and the other hero sits at slot 0, it switches
	/// from 2 to 0; if slot 2 is empty, it moves from 0 to 2.
	/// </summary>
	void Validate(ItemSelectedData slotSelected, ItemSelectedData inventoryItem)
	{
		Purpose team = Service.Get<ModifyTeamCacheData>().Team;
		int slotCollectID = Service.Get<UserTeam>().GetTeam(team)[slotSelected.GetValue()];
		int invenCollectID = inventoryItem.GetValue();
		bool validTeamChange = slotCollectID != inventoryItem.itemView.GetCollectID();
		bool validLeaderChange = !(Utils.IsScenarioTeam(team) && slotCollectID == -1 && GetTeamSlot(inventoryItem.itemView) == 0);

		if (validTeamChange && validLeaderChange)
		{
			Purpose teamPurpose = Service.Get<ModifyTeamCacheData>().Team;
			bool server = Service.Get<ModifyTeamCacheData>().CheckServer;
			ChangeHeroInTeamMode mode = GetChangeHeroInTeamMode(inventoryItem.itemView);
			switch (mode)
			{
				case ChangeHeroInTeamMode.ADD:
					SendHeroAddObject addObj = new SendHeroAddObject(invenCollectID, slotSelected.GetValue(), team);
					// CheckServer chooses between the send signal and the quick signal, which both
					// carry the same payload.
					if (server)
					{
						Service.Get<SignalManager>().sendHeroAddSignal.Dispatch(addObj);
					}
					else
					{
						Service.Get<SignalManager>().quickHeroAddToTeamSignal.Dispatch(addObj);
					}
					break;

				case ChangeHeroInTeamMode.SWAP:
					int teamSlot = GetTeamSlot(inventoryItem.itemView);
					int from = (slotCollectID != -1) ? slotSelected.GetValue() : teamSlot;
					int to = (slotCollectID != -1) ? teamSlot : slotSelected.GetValue();
					SendHeroSwitchObject switchObj = new SendHeroSwitchObject(teamPurpose, from, to);
					if (server)
					{
						Service.Get<SignalManager>().sendHeroSwitchSignal.Dispatch(switchObj);
					}
					else
					{
						Service.Get<SignalManager>().quickHeroSwitchSIgnal.Dispatch(switchObj);
					}
					break;
			}
		} 
		else
		{
			// Once the leader check passes, the failure can only be equal ids: both -1 means two
			// empty slots, otherwise the hero is already there.
			string error = string.Empty;
			if (validLeaderChange)
			{
				if (slotCollectID == -1)
				{
					error = LocalizationText.TWO_SLOT_IS_EMPTY;
				}
				else
				{
					error = LocalizationText.HERO_ALREADY_IN_SLOT;
				}
			} 
			else
			{
				error = LocalizationText.CANT_SWAP_LEADER_TO_EMPTY;
			}
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(error, LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
		}
	}

	/// <summary>
	/// For a real hero the slot is its index in the team list. An empty item has id -1, and
	/// IndexOf(-1) would only find the first empty slot, so its slot is instead found by matching
	/// its GameObject against the active slots.
	/// </summary>
	int GetTeamSlot(BaseInventoryItemView item)
	{
		Purpose team = Service.Get<ModifyTeamCacheData>().Team;
		int teamSlot = Service.Get<UserTeam>().GetTeam(team).IndexOf(item.GetCollectID());
		if (item.GetCollectID() == -1) // empty 
		{
			Dictionary<int, GameObject> slots = Service.Get<ModifyTeamCacheData>().GetListSlotActive();

            foreach(KeyValuePair<int, GameObject> pair in slots)
            {
                if (item.gameObject == pair.Value)
				{
                    teamSlot = pair.Key;
					break;
				}
            }
		}
		return teamSlot;
	}

	ChangeHeroInTeamMode GetChangeHeroInTeamMode(BaseInventoryItemView item)
	{
		Purpose team = Service.Get<ModifyTeamCacheData>().Team;
		int slot = Service.Get<UserTeam>().GetTeam(team).IndexOf(item.GetCollectID());
		if (slot == -1)
		{
			return ChangeHeroInTeamMode.ADD;
		}
		return ChangeHeroInTeamMode.SWAP;
	}

	/// <summary>
	/// Turns off the clicked object's own listener for one frame, optionally hides the overlay, and
	/// then turns it back on.
	/// </summary>
	IEnumerator DelayHide(GameObject o, bool disable)
	{
		SetActiveObjEvent(o, false);
		yield return null;
		if (disable) 
		{
			Service.Get<SignalManager>().hideTeamMofifyMaskPopupSignal.Dispatch();
		}
		SetActiveObjEvent(o, true);
	}

	void SetActiveObjEvent(GameObject o, bool active)
	{
		if(!o) return;
		curObjClick = o;
		UIEventListener listener = o.GetComponent<UIEventListener>();
		if(listener)
		{
			listener.Enable = active;
		}
	}

	#endregion

	#region Effect

	/// <summary>
	/// Waits until the overlay is active before setting up the effects, then waits two more frames
	/// before playing them. A negative slotSelected means no slot is highlighted.
	/// </summary>
	IEnumerator ActiveEffect()
	{
		while(!gameObject.activeSelf)
		{
			yield return null;
		}

		int slotSelected = Service.Get<ModifyTeamCacheData>().slotSelected;
		if(slotSelected >= 0)
		{
			particleRunAroundFx [0].Setup (clones[slotSelected], .6f, true, .025f, .05f);
		}

		particleRunAroundFx [1].Setup (inventoryRect.gameObject, 1.5f, true, .025f, .05f);
		yield return null;
		yield return null;
		if(slotSelected >= 0)
		{
			particleRunAroundFx [0].Play();
		}
		particleRunAroundFx [1].Play();
	}

	#endregion

	#region Function

	public void SetActiveArrow(bool active)
	{
		NGUITools.SetActive(arrow.gameObject, active);
	}

	/// <summary>
	/// Each team slot's mask widget is placed on and anchored to the slot with 10 pixels of margin.
	/// The mask is shown only on slots missing from the active list, so active slots stay visible
	/// through the dimming.
	/// </summary>
	void SyncMask()
	{
		Dictionary<int, GameObject> activeSlots = Service.Get<ModifyTeamCacheData>().GetListSlotActive();
		Dictionary<int, GameObject> teamSlots = Service.Get<ModifyTeamCacheData>().ListSlotObject;

        foreach(KeyValuePair<int, GameObject> pair in teamSlots)
        {
            int id = pair.Key;
			Utils.SetPosition(slotMask[id].gameObject, pair.Value);
			Utils.AnchorScale(slotMask[id].gameObject, pair.Value);
			slotMask[id].SetAnchor(pair.Value, -10, -10, 10, 10);

            bool active = !activeSlots.ContainsKey(id);
			NGUITools.SetActive(slotMask[id].gameObject, active);
        }
	}
	#endregion

	/// <summary>
	/// An item counts as a team slot when GetSlot is not -1. Its value is then the slot index, and
	/// otherwise the hero's collect id.
	/// </summary>
	private class ItemSelectedData
	{
		public BaseInventoryItemView itemView;

		public ItemSelectedData(BaseInventoryItemView itemView)
		{
			this.itemView = itemView;
		}

		public ItemSelectSource GetSource()
		{
			return (itemView.GetSlot() != -1) ? ItemSelectSource.TEAM_SLOT : ItemSelectSource.INVENTORY_ITEM;
		}

		public int GetValue()
		{
			return (GetSource() == ItemSelectSource.TEAM_SLOT) ? itemView.GetSlot() : itemView.GetCollectID();
		}
	}

	private enum ItemSelectSource
	{
		TEAM_SLOT,
		INVENTORY_ITEM
	}
}
