using System.Collections.Generic;
using UnityEngine;

// A scrolled list of rows that reuses its row objects: each row (a WrapContentItemView) shows the datum of its
// index; a row that wraps to the other end of the list shows the datum before the first or after the last row.
public class SimpleWrapContent : UIWrapContent
{
	private List<WrapContentData> data = new List<WrapContentData>();

	public List<WrapContentData> GetData()
	{
		return data;
	}

	public void Setup(List<WrapContentData> data)
	{
		Setup(data, null);
	}

	// Shows the data from the first row; onShown runs once the rows show them.
	public void Setup(List<WrapContentData> data, EventDelegate onShown)
	{
		this.data = data ?? new List<WrapContentData>();
		lockUpdateItem = LockUpdateItem.NONE;
		SortBasedOnScrollMovement();
		for (int i = 0; i < mChildren.Count; i++)
		{
			WrapContentItemView row = mChildren[i].GetComponent<WrapContentItemView>();
			if (i < this.data.Count)
			{
				NGUITools.SetActive(mChildren[i].gameObject, true);
				row.Show(this.data[i], i);
			}
			else
			{
				row.index = i;
				row.Hide();
			}
		}
		if (onShown != null)
		{
			onShown.Execute();
		}
	}

	public new void WrapContent()
	{
		base.WrapContent();
	}

	private int NextIndex(int child, UpdateItemPivot pivot)
	{
		int neighbour = pivot == UpdateItemPivot.TOP ? (child == mChildren.Count - 1 ? 0 : child + 1) : (child == 0 ? mChildren.Count - 1 : child - 1);
		int index = mChildren[neighbour].GetComponent<WrapContentItemView>().index;
		return pivot == UpdateItemPivot.TOP ? index - 1 : index + 1;
	}

	protected override bool CheckUpdateItem(int child, UpdateItemPivot pivot)
	{
		int index = NextIndex(child, pivot);
		return index >= 0 && index < data.Count;
	}

	protected override void UpdateItem(Transform item, int child, UpdateItemPivot pivot)
	{
		int index = NextIndex(child, pivot);
		item.GetComponent<WrapContentItemView>().Show(data[index], index);
	}
}
