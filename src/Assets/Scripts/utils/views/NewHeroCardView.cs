using UnityEngine;

// A small hero card (icon, quality frame, stars, level and upgrade) shown from a hero's config id.
public class NewHeroCardView : MonoBehaviour
{
	public UISprite icon;
	public UISprite bg_quality;
	public UISprite star;
	public UILabel lb_level;
	public UILabel lb_enchant;

	public void Show(int heroId, int level, int enchantLv)
	{
		NGUITools.SetActive(gameObject, true);
		InventoryTools.ShowCard(new HeroData(heroId, level, enchantLv), lb_level, lb_enchant, icon, bg_quality, star);
	}

	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
