using System.Collections.Generic;
using rot.main.inventoryOverlay;
using strange.extensions.mediation.impl;
using UnityEngine;

// One card of an inventory list: shows an ICollectData (OnShow), then its overlays (locked, selected for sale …);
// a tap goes to OnClickObj when IsCanClick.
public abstract class BaseInventoryItemView : View
{
	public ICollectData collectData;
	public CollectType collectType;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(gameObject).onClick += OnClick;
	}

	public void Show(ICollectData collectData)
	{
		this.collectData = collectData;
		if (collectData != null)
		{
			collectType = collectData.collectType;
		}
		OnShow(collectData);
		ShowOverlay();
	}

	protected virtual void OnShow(ICollectData collectData)
	{
	}

	void ShowOverlay()
	{
		List<IOverlay> overlays = Overlay();
		overlays.Sort((a, b) => a.Priority().CompareTo(b.Priority()));
		for (int i = 0; i < overlays.Count; i++)
		{
			if (collectData != null && overlays[i].IsEnable())
			{
				overlays[i].OnEnable();
			}
			else
			{
				overlays[i].OnDisable();
			}
		}
	}

	protected virtual List<IOverlay> Overlay()
	{
		return new List<IOverlay>();
	}

	void OnClick(GameObject o)
	{
		if (collectData != null && IsCanClick())
		{
			OnClickObj(o);
		}
	}

	protected virtual void OnClickObj(GameObject obj)
	{
	}

	public virtual bool IsCanClick()
	{
		return true;
	}

	// -1 when the card is empty.
	public int GetCollectID()
	{
		return collectData != null ? collectData.collectID : -1;
	}

	// The team slot a card stands for; inventory cards stand for none.
	public virtual int GetSlot()
	{
		return -1;
	}
}
