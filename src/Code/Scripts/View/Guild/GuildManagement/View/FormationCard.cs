/*
 * Hero card in a formation grid. Show looks up the hero's advance stats in the hero config by
 * collectData.ID, then sets the background by grade, the icon and the star sprite, and resizes the
 * star to its sprite. SetAnchor stretches the card inside another widget, inset on every side, and
 * refreshes the anchors on enable.
 */
using UnityEngine;
using rot.net;
using drataTo.Utils.Core;
using rot.dataManager;
using rot.config;
using strange.extensions.signal.impl;

namespace rot.main.view
{
	public class FormationCard : strange.extensions.mediation.impl.View {

		public UISprite sp_bg;
		public UISprite sp_icon;
		public UISprite sp_star;

		private HeroCollectData collectData;
		public CardViewType cardViewType;
		 
		 internal Signal<SendHeroAddObject> sendHeroAddSignal = new Signal<SendHeroAddObject>();
		 internal Signal<SendHeroDismissObject> sendHeroDismissSignal = new Signal<SendHeroDismissObject>();
		 internal Signal<SendHeroSwitchObject> sendHeroSwitchSignal = new Signal<SendHeroSwitchObject>();

		void Awake ()
		{
		}

		public void SetAnchor (UIWidget widget)
		{
			// The offsets are left, bottom, right and top, so the card sits 6 units inside the
			// target widget on each side.
			GetComponent<UIWidget>().SetAnchor (widget.gameObject, 6, 6, -6, -6);
			GetComponent<UIWidget>().updateAnchors = UIRect.AnchorUpdate.OnEnable;
		}

		public void Show (HeroCollectData collectData )
		{
			this.collectData = collectData;

			HeroAdvanceStats heroAdvanceStats = Service.Get<ConfigManager> ().GetHeroConfig ().FindHeroAdvanceStats (collectData.ID);

			sp_bg.spriteName = Utils.GetHeroQualityBg(heroAdvanceStats.grade);

			sp_icon.spriteName = Utils.GetHeroIcon (heroAdvanceStats, sp_icon);

			sp_star.spriteName = Utils.GetHeroStarSpriteName(heroAdvanceStats);

			sp_star.MakePixelPerfect ();

		}
		
		
		
	}
}
