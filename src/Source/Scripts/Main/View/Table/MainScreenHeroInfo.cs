/*
 * Writes a hero slot's colored level prefix and name, and picks the star sprite by number, so a
 * star value of 3 gives "star3".
 */
using UnityEngine;

public class MainScreenHeroInfo : MonoBehaviour {
	public UILabel label;
	public UISprite star;
	
	public void SetInfo(string name, int level, int star)
	{
		label.text = "[FDD63B]" + LocalizationText.LV + level + "[-] " + name;
		this.star.spriteName = "star" + star;
		this.star.MakePixelPerfect();
	}
}
