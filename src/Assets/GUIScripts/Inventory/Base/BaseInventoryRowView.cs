using System.Collections.Generic;
using UnityEngine;

// One row of an inventory list: makes its cards from itemPrefab (each inventory's row puts its own card script on
// them in OnInstantiateItem) and shows the part of the list that falls in the row.
public class BaseInventoryRowView : MonoBehaviour
{
	public GameObject itemPrefab;

	protected List<BaseInventoryItemView> items = new List<BaseInventoryItemView>();

	public void Init(int count)
	{
		for (int i = items.Count; i < count; i++)
		{
			GameObject item = NGUITools.AddChild(gameObject, itemPrefab);
			item.name = "item" + i;
			OnInstantiateItem(item);
			items.Add(item.GetComponent<BaseInventoryItemView>());
		}
	}

	protected virtual void OnInstantiateItem(GameObject item)
	{
	}

	public void Show(List<ICollectData> collectData, int start)
	{
		for (int i = 0; i < items.Count; i++)
		{
			int index = start + i;
			bool hasData = index < collectData.Count;
			if (items[i] == null)
			{
				continue;
			}
			NGUITools.SetActive(items[i].gameObject, hasData);
			if (hasData)
			{
				items[i].Show(collectData[index]);
			}
		}
	}
}
