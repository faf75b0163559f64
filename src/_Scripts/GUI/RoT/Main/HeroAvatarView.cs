/*
 * Shows a hero avatar. It builds a HeroData for the id and uses its advance stats to pick the
 * quality background from the grade and to pick the icon sprite.
 */
using UnityEngine;
using rot.main.view;
using rot.main.datamanager;

public class HeroAvatarView : MonoBehaviour
{
	public UISprite bg_quality;
	public UISprite sp_icon;

	public void Show (int heroID)
	{
		HeroData heroData = new HeroData (heroID, 1, 0);
		bg_quality.spriteName = Utils.GetHeroQualityBg (heroData.HeroAdvanceStats.grade);
		sp_icon.spriteName = Utils.GetHeroIcon (heroData.HeroAdvanceStats, sp_icon);
	}
}
