using rot.net.model;
using UnityEngine;

// The card inside a 3D reward effect: the item's icon, frame, stars and name.
public class ItemInfo3DCoreView : MonoBehaviour
{
	public UISprite icon;
	public UISprite bg_quality;
	public UISprite star;
	public UILabel lb_name;

	public void Show(ItemInfo item)
	{
		switch (item.type)
		{
			case ItemInfo.Type.Hero:
			{
				HeroData hero = new HeroData(item.GetConfigId());
				InventoryTools.ShowCard(hero, null, lb_name, null, icon, bg_quality, null, star);
				break;
			}
			case ItemInfo.Type.Equipment:
			{
				InventoryTools.ShowEquipment(item.GetEquipmentData(), null, bg_quality, icon, star);
				if (lb_name != null) lb_name.text = Utils.GetEquipmentName(item.GetEquipmentConfigId());
				break;
			}
			case ItemInfo.Type.Scroll:
			{
				if (icon != null) icon.spriteName = Utils.GetScrollIcon(item.GetConfigId(), icon);
				if (lb_name != null) lb_name.text = Utils.GetScrollFullName(item.GetConfigId());
				break;
			}
		}
	}
}
