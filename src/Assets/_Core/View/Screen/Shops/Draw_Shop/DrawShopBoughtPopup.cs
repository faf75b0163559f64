using rot.main.view;
using rot.net.model;
using UnityEngine;

// The popup that shows what a chest bought in the draw shop gave: one row for each item received.
public class DrawShopBoughtPopup : BasePopup
{
	public UILabel[] itemLabels;
	public ButtonView contButton;

	private ItemInfo[] items;

	public void Show(ItemInfo[] items)
	{
		this.items = items;
		NGUITools.SetActive(gameObject, true);
		SoundManager.Get().PlaySfx(UISfx.PURCHASE_SUCCESS);
		for (int i = 0; i < itemLabels.Length; i++)
		{
			bool used = i < items.Length;
			NGUITools.SetActive(itemLabels[i].gameObject, used);
			if (used)
			{
				itemLabels[i].text = items[i].type + " " + items[i].configId + " x" + items[i].quantity;
			}
		}
	}

	public ItemInfo[] GetItems()
	{
		return items;
	}
}
