// PopupManager: the popup back manager (made once by InitPopupBackManagerCmd). It keeps the shown popups in the order
// they were shown, finds a cached popup by type, and sends the device back key to the top popup.
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

public class PopupManager
{
	static PopupManager instance;

	readonly List<BasePopup> shown = new List<BasePopup>();
	readonly List<BasePopup> made = new List<BasePopup>();

	public PopupManager()
	{
		instance = this;
		Service.Set<PopupManager>(this);
	}

	public static PopupManager Instance
	{
		get { return instance; }
	}

	internal static void OnPopupMade(BasePopup popup)
	{
		if (instance != null && !instance.made.Contains(popup))
		{
			instance.made.Add(popup);
		}
	}

	internal static void OnPopupShown(BasePopup popup)
	{
		if (instance == null)
		{
			return;
		}
		instance.shown.Remove(popup);
		instance.shown.Add(popup);
	}

	internal static void OnPopupHidden(BasePopup popup)
	{
		if (instance != null)
		{
			instance.shown.Remove(popup);
		}
	}

	internal static void OnPopupDestroyed(BasePopup popup)
	{
		if (instance != null)
		{
			instance.shown.Remove(popup);
			instance.made.Remove(popup);
		}
	}

	public int Count
	{
		get
		{
			shown.RemoveAll(p => p == null);
			return shown.Count;
		}
	}

	public BasePopup Top
	{
		get
		{
			shown.RemoveAll(p => p == null);
			return shown.Count > 0 ? shown[shown.Count - 1] : null;
		}
	}

	public bool IsShown(BasePopup popup)
	{
		return popup != null && shown.Contains(popup);
	}

	// The device back key: the popup shown last goes back. False when none is shown.
	public bool Back()
	{
		BasePopup top = Top;
		if (top == null)
		{
			return false;
		}
		top.Back();
		return true;
	}

	// A popup of the given type made earlier by its Show…PopupCmd (shown or hidden), or null.
	public GameObject GetCachePopup(Type type)
	{
		made.RemoveAll(p => p == null);
		for (int i = 0; i < made.Count; i++)
		{
			if (type.IsInstanceOfType(made[i]))
			{
				return made[i].gameObject;
			}
		}
		return null;
	}
}
