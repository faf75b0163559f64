/*
 * Builds one newbie gift row per configured gift in Awake. On each enable it shows every row with
 * its gift and index, then scrolls the list toward a row still to be claimed.
 */
using UnityEngine;
using System.Collections;
using rot.main.datamanager;
using drataTo.Utils.Core;
using System.Collections.Generic;

public class NewbieGiftTable : MonoBehaviour
{
	public UITable table;
	public UIScrollBar scrollBar;
	private List<NewbieGiftRowView> rowViews = new List<NewbieGiftRowView>();

	void Awake()
	{
		InitRow();
	}

	void InitRow()
	{
		GameObject rowPrefab = Resources.Load<GameObject>("GUIPrefabs/Event/NewbieGiftRow");
		List<NewbieGift> listGift = Service.Get<ConfigManager>().GetEventConfig().GetListNewbieGifts();

		for(int i = 0; i < listGift.Count; i++)
		{
			GameObject spawnObject = table.gameObject.AddChild(rowPrefab);
			rowViews.Add(spawnObject.GetComponent<NewbieGiftRowView>());
		}

		table.Reposition();
	}

	void OnEnable()
	{
		ShowData();
	}

	void ShowData()
	{
		int firstUnClaim = -1;
		List<NewbieGift> listGift = Service.Get<ConfigManager>().GetEventConfig().GetListNewbieGifts();
		for(int i = 0; i < rowViews.Count; i++)
		{
			rowViews[i].Show(listGift[i], i);
			if(rowViews[i].HasGift() && !rowViews[i].HasClaim())
			{
				// The last match wins, so this ends at the highest received but unclaimed row. It
				// becomes 0 below when no row matches.
				firstUnClaim = i;
			}
		}

		if(firstUnClaim == -1)
		{
			firstUnClaim = 0;
		}

		// Example: row 2 of 7 gifts gives a scroll value of about 0.29.
		float value = (float)firstUnClaim / (float)listGift.Count;
		RotCoroutiner.StartCoroutine(DelayScroll(value));
		
	}

	IEnumerator DelayScroll(float value)
	{
		yield return null;

		scrollBar.value = value;
	}
}
