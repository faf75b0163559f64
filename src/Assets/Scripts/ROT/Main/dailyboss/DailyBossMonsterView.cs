using UnityEngine;

namespace rot.main.dailyboss {
	// One monster of a mode's dungeon on its briefing panel: the monster's icon, or hidden when the slot is unused.
	public class DailyBossMonsterView : MonoBehaviour {
		public UISprite sp_icon;

		public void Show(int monsterId) {
			NGUITools.SetActive(gameObject, true);
			if (sp_icon != null) {
				sp_icon.spriteName = "icon_hero_" + monsterId;
			}
		}

		public void Hide() {
			NGUITools.SetActive(gameObject, false);
		}
	}
}
