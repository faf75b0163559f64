using UnityEngine;

// The element (role) icon over a summoned member's duration bar.
public class ElementIconView : MonoBehaviour
{
	public UISprite icon;

	public void ShowElement(HeroData heroData)
	{
		UISprite sprite = icon != null ? icon : GetComponent<UISprite>();
		if (sprite != null && heroData != null)
		{
			sprite.spriteName = Utils.GetSupportSpriteName(heroData);
		}
	}
}
