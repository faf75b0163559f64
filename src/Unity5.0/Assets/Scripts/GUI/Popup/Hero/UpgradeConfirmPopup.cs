using System.Collections.Generic;

// The confirm of a hero upgrade: the confirm popup's text and buttons, the count of heroes used up, and a warning
// when a material hero stands higher (level or enchant) than the hero upgraded.
public class UpgradeConfirmPopup : ConfirmPopup
{
	public UILabel lbMaterialCount;
	public UILabel lbWarning;

	public void Show(ConfirmPopupParameter parameter, HeroCollectData hero, List<HeroCollectData> materials)
	{
		Show(parameter);
		int count = materials != null ? materials.Count : 0;
		bool higher = false;
		for (int i = 0; i < count; i++)
		{
			if (materials[i].lv > hero.lv || materials[i].enchantLv > hero.enchantLv)
			{
				higher = true;
			}
		}
		lbMaterialCount.text = count.ToString();
		lbWarning.text = LocalizationText.MATERIAL_HIGHER_LV;
		NGUITools.SetActive(lbWarning.gameObject, higher);
	}
}
