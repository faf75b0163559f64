/*
 * Recycles a fixed set of MerchantRowView children over the merchant list. When NGUI wraps a
 * child, the child takes its data index from the neighbour it lands next to. CheckUpdateItem stops
 * wrapping at either end of the list and locks that direction. Setup must run first so that data
 * and count exist.
 */
using System.Collections.Generic;
using rot.config;
using UnityEngine;

public class MerchantRowWrapContent : UIWrapContent
{
	private List<MerchantInfos> data = new List<MerchantInfos>();
	int count;
	bool isInit = false;

	public void Setup(List<MerchantInfos> data)
	{
		CacheScrollView();
		Start();
		this.data = data;
		this.count = data.Count;
		this.isInit = true;
		StartCoroutine(WaitUpdate());
	}

	IEnumerator<WaitForEndOfFrame> WaitUpdate()
	{
		// After the frame ends, the content snaps to the anchor. A press and release on the scroll
		// view then makes it re-settle at that position.
		yield return new WaitForEndOfFrame();
		if (anchor != null)
		{
			this.transform.position = anchor.transform.position;
			mScroll.Press(true);
			mScroll.Press(false);
		}
	}

	/// <summary>
	/// Only a child currently showing the matching list index is redrawn. Ids not in the list, or
	/// rows scrolled out of view, change nothing.
	/// </summary>
	public void UpdateData(int itemId)
	{
		int index = -1;
		for (int i = 0; i < data.Count; i++)
		{
			if (data[i].itemId == itemId)
			{
				index = i;
				break;
			}
		}

		if (index >= 0)
		{
			for (int i = 0; i < mChildren.Count; i++)
			{
				var row = mChildren[i].GetComponent<MerchantRowView>();
				if (row.rowIndex == index)
				{
					row.Show(data[index], index);
					break;
				}
			}
		}
	}

	protected override void UpdateItem (Transform item, int index, UpdateItemPivot pivot)
	{
		base.UpdateItem(item, index, pivot);

		var merchantView = item.GetComponent<MerchantRowView>();
		int row_index = -1;

		switch (pivot)
		{
			case UpdateItemPivot.TOP:
			{
				// Children form a ring, so the child after this one sits above it, with the last
				// child wrapping to 0. With 5 children and index 4, child 0 is checked, and if it
				// shows row 7 this child shows row 6.
				int topIndex = (index == mChildren.Count - 1 ? 0 : index + 1);
				var top = mChildren[topIndex].GetComponent<MerchantRowView>();
				row_index = top.rowIndex - 1;
				break;
			}

			case UpdateItemPivot.BOTTOM:
			{
				// This mirrors TOP: the previous child, with 0 wrapping to the last, is below, so
				// this child shows its row plus one.
				int bottomIndex = (index == 0 ? mChildren.Count - 1 : index - 1);
				var bottom = mChildren[bottomIndex].GetComponent<MerchantRowView>();
				row_index = bottom.rowIndex + 1;
				break;
			}
		}
		merchantView.Show(data[row_index], row_index);
	}

	protected override bool CheckUpdateItem(int index, UpdateItemPivot pivot)
	{
		if (pivot == UpdateItemPivot.TOP)
		{
			int topIndex = (index == mChildren.Count - 1 ? 0 : index + 1);
			var top = mChildren[topIndex].GetComponent<MerchantRowView>();
			// A refused wrap leaves the lock set. Any allowed wrap resets it to NONE.
			if (top.rowIndex <= 0 || lockUpdateItem == LockUpdateItem.TOP )
			{
				lockUpdateItem = LockUpdateItem.TOP;
				return false;
			}
		}
		if (pivot == UpdateItemPivot.BOTTOM)
		{
			int bottomIndex = (index == 0 ? mChildren.Count - 1 : index - 1);
			var bottom = mChildren[bottomIndex].GetComponent<MerchantRowView>();
			if (bottom.rowIndex >= (count - 1)  || lockUpdateItem == LockUpdateItem.BOTTOM)
			{
				lockUpdateItem = LockUpdateItem.BOTTOM;
				return false;
			}
		}
		lockUpdateItem = LockUpdateItem.NONE;
		return true;
	}
}
