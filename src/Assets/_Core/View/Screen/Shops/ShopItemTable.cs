using rot.config;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;
using UnityEngine;

// The goods of a shop popup in a table: one ShopItemView per product, bought through the shop's response signal.
public static class ShopItemTable
{
	public static void Show(UITable table, ShopItemProductInfo[] products, Signal<ISFSObject> respondSignal)
	{
		if (table.transform.childCount < products.Length)
		{
			GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Shop/ShopItem");
			for (int i = table.transform.childCount; i < products.Length; i++)
			{
				NGUITools.AddChild(table.gameObject, prefab);
			}
		}
		ShopItemView[] views = table.GetComponentsInChildren<ShopItemView>(true);
		for (int i = 0; i < views.Length; i++)
		{
			if (i < products.Length)
			{
				views[i].Show(products[i], respondSignal);
			}
			else
			{
				NGUITools.SetActive(views[i].gameObject, false);
			}
		}
		table.Reposition();
	}

	public static void Refresh(UITable table)
	{
		ShopItemView[] views = table.GetComponentsInChildren<ShopItemView>(true);
		for (int i = 0; i < views.Length; i++)
		{
			views[i].RefreshItem();
		}
	}
}
