/*
 * Base list item view: Show records the item's index before calling the OnShow hook, and Hide
 * deactivates the game object through NGUITools.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class WrapContentItemView : View
{
	public int index;

	public void Show(WrapContentData data, int index)
	{
		this.index = index;
		this.OnShow(data);
	}

	protected virtual void OnShow(WrapContentData data)
	{
	}

	public virtual void Hide()
	{
		NGUITools.SetActive(base.gameObject, false);
	}
}
