using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The panel on the world map that tells about the dungeon the player tapped (DungeonData.CurrentDungeon):
	// its name, the stars won, today's entries, and the buttons to go on to the briefing or to close.
	public class DungeonInfoView : View
	{
		public GameObject root;
		public UILabel lbName;
		public UILabel lbEnterCount;
		public UISprite[] stars;
		public ButtonView enterBtn;
		public ButtonView closeBtn;

		public void Show()
		{
			DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
			if (dungeon == null)
			{
				return;
			}
			NGUITools.SetActive(root != null ? root : gameObject, true);
			lbName.text = Localization.Get(dungeon.name);
			WorldMapData map = Service.Get<WorldMapData>();
			int rating = map.Rating(dungeon.id, Service.Get<ConfigManager>().GetDungeonConfig());
			for (int i = 0; i < stars.Length; i++)
			{
				NGUITools.SetActive(stars[i].gameObject, i < rating);
			}
			lbEnterCount.text = map.GetEnterCount(dungeon.id).ToString();
		}

		public void Hide()
		{
			NGUITools.SetActive(root != null ? root : gameObject, false);
		}
	}
}
