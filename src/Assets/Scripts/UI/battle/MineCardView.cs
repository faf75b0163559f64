/*
 * Displays one hero as a card: Show turns the card on and lets InventoryTools fill its level,
 * enchant, icon, quality background and star; Hide turns it off.
 */
using UnityEngine;

namespace rot.main.view
{
	public class MineCardView : MonoBehaviour
	{
		public UISprite bg_quality;
		public UISprite icon;
		public UISprite star;
		public UILabel lb_level;
		public UILabel lb_enchant;

		public void Show(HeroData heroData)
		{
			NGUITools.SetActive(gameObject, true);
			InventoryTools.ShowCard(heroData, lb_level, lb_enchant, icon, bg_quality, star);
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}
	}
}
