/*
 * Lists every configured level-up gift as a row and scrolls toward a row still waiting to be
 * claimed. Rows are built once in Awake, one per config entry. Each enable refills them in config
 * order and then moves the scroll bar.
 */
using UnityEngine;
using System.Collections;
using rot.main.datamanager;
using drataTo.Utils.Core;
using System.Collections.Generic;

public class LevelUpGiftTable : MonoBehaviour
{
	public UITable table;
	public UIScrollBar scrollBar;
	private List<LevelUpGiftRowView> rowViews = new List<LevelUpGiftRowView>();

	void Awake()
	{
		InitRow();
	}

	void InitRow()
	{
		GameObject rowPrefab = Resources.Load<GameObject>("GUIPrefabs/Event/LevelUpGiftRow");
		List<LevelUpGift> listGift = Service.Get<ConfigManager>().GetEventConfig().GetListLevelUpGifts();

		for(int i = 0; i < listGift.Count; i++)
		{
			GameObject spawnObject = table.gameObject.AddChild(rowPrefab);
			rowViews.Add(spawnObject.GetComponent<LevelUpGiftRowView>());
		}

		table.Reposition();
	}

	void OnEnable()
	{
		ShowData();
	}

	void ShowData()
	{
		List<LevelUpGift> listGift = Service.Get<ConfigManager>().GetEventConfig().GetListLevelUpGifts();
		int firstUnClaim = -1;

		for(int i = 0; i < rowViews.Count; i++)
		{
			rowViews[i].Show(listGift[i], i);
			if(rowViews[i].HasGift() && !rowViews[i].HasClaim())
			{
				// Overwritten on each match, so it ends at the highest received but unclaimed
				// index. It falls back to 0 below when no row matches.
				firstUnClaim = i;
			}
		}

		if(firstUnClaim == -1)
		{
			firstUnClaim = 0;
		}

		// Example: index 3 of 10 gifts gives a scroll value of 0.3.
		float value = (float)firstUnClaim / (float)listGift.Count;
		RotCoroutiner.StartCoroutine(DelayScroll(value));
		
	}

	IEnumerator DelayScroll(float value)
	{
		yield return null;

		scrollBar.value = value;
	}
}
