using strange.extensions.mediation.impl;

namespace rot.main.view
{
	// A reward of the dungeon info (a hero that may drop): its icon and frame; a tap shows the hero's info.
	public class DungeonInfoRewardSlotView : View
	{
		public UISprite sp_icon;
		public UISprite sp_quality;

		private HeroCollectData data;

		public void Show(HeroCollectData data, string icon, string quality)
		{
			this.data = data;
			NGUITools.SetActive(gameObject, true);
			sp_icon.spriteName = icon;
			sp_quality.spriteName = quality;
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
