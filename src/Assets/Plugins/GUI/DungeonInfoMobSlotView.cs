using strange.extensions.mediation.impl;

namespace rot.main.view
{
	// A monster of the dungeon info: its icon, frame and level; a tap shows its info (the mediator).
	public class DungeonInfoMobSlotView : View
	{
		public UISprite sp_icon;
		public UISprite sp_quality;
		public UILabel lb_level;

		private HeroCollectData data;

		public void Show(HeroCollectData data, string icon, string quality, int level)
		{
			this.data = data;
			NGUITools.SetActive(gameObject, true);
			sp_icon.spriteName = icon;
			sp_quality.spriteName = quality;
			lb_level.text = level.ToString();
		}

		public HeroCollectData GetData()
		{
			return data;
		}

		public void Hide()
		{
			data = null;
			NGUITools.SetActive(gameObject, false);
		}
	}
}
