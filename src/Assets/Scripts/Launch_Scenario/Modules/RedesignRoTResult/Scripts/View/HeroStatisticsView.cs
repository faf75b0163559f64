/*
 * Fills one hero's battle statistics row from HeroData and precomputed values, or clears it. The
 * row holds the quality frame, icon, HP and damage bars, skill and bonus-effect counts, and a
 * death marker.
 */
using UnityEngine;

namespace rot.main.view{
	public class HeroStatisticsView : MonoBehaviour {
		public UISprite quality;
		public UISprite icon;
		public UIProgressBar hpBar;
		public UIProgressBar damageBar;
		public UISprite skillIcon;
		public UILabel skillCount;
		public UISprite bonusEffIcon;
		public UILabel effectCount;
		public GameObject death;

		public void Show(HeroData heroData, float damPercent, int pSkillCount, int pEffCount, float hpPercent)
		{
			quality.spriteName = Utils.GetHeroQualityBg(heroData.HeroAdvanceStats.grade);
			icon.spriteName = Utils.GetHeroIcon(heroData.HeroAdvanceStats, icon);
			hpBar.value = hpPercent;
			damageBar.value = damPercent;
			// The skill and bonus-effect icons and their "x" counts appear only for positive
			// counts. Zero or less resets them to the same names Hide uses.
			if(pSkillCount > 0)
			{
				skillIcon.spriteName = Utils.GetActiveSkillIcon(heroData.HeroActiveSkill, skillIcon, 0);
				skillCount.text = "x" + pSkillCount.ToString();
			}
			else
			{
				skillIcon.spriteName = "_";
				skillCount.text = string.Empty;
			}

			if(pEffCount > 0)
			{
				bonusEffIcon.spriteName = Utils.GetBonusEffectSkillIcon(heroData.HeroBonusEffect, bonusEffIcon);
				effectCount.text = "x" + pEffCount.ToString();
			}
			else
			{
				bonusEffIcon.spriteName = "_";
				effectCount.text = string.Empty;
			}

			// The death marker shows when the HP fraction is zero or below, for example at 0.0 but
			// not at 0.01.
			death.SetActive(hpPercent <= 0);
		}
		
		public void Hide()
		{
			quality.spriteName = "_";
			icon.spriteName = "_";
			skillIcon.spriteName = "_";
			skillCount.text = string.Empty;
			bonusEffIcon.spriteName = "_";
			effectCount.text = string.Empty;
			hpBar.value = 0;
			damageBar.value = 0;
			death.SetActive(false);
		}
	}
}
