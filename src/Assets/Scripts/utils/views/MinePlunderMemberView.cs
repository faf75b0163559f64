using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.dataManager.offlineMode;
using UnityEngine;

// A mine of the player being plundered: the team that guards it (its heroes' cards) and its power.
public class MinePlunderMemberView : MonoBehaviour
{
	public UILabel lb_power;
	public NewHeroCardView[] cards;

	// The index-th mine of the plunder target the offline mode holds now.
	public void Show(int index)
	{
		NGUITools.SetActive(gameObject, true);
		GoldCavePlunder plunder = Service.Get<OfflineModeDataManager>().GetCaveInfo(0) as GoldCavePlunder;
		IMineData mine = plunder != null && index < plunder.mines.Count ? plunder.mines[index] : null;
		List<HeroData> heroes = mine != null ? mine.GetHeroData() : new List<HeroData>();
		int power = 0;
		for (int i = 0; i < heroes.Count; i++)
		{
			power += Utils.GetPower(heroes[i].GeTotalAbilities(), heroes[i].GetAbilitiesWithEnchant(), heroes[i].GetHeroRoleType());
		}
		if (lb_power != null)
		{
			lb_power.text = Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.POWER) + ": " + power;
		}
		for (int i = 0; cards != null && i < cards.Length; i++)
		{
			if (i < heroes.Count)
			{
				cards[i].Show(heroes[i].heroID, heroes[i].lv, heroes[i].enchantLv);
			}
			else
			{
				cards[i].Hide();
			}
		}
	}

	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
