/*
 * Holds a player's arena summary and shows it in a rank row: level, name, avatar, points with the
 * localized suffix, and a medal looked up from the arena config by rank and points.
 */
using UnityEngine;
using config.rot;
using rot.utils;
using drataTo.Utils.Core;

namespace rot.main.view
{
	public class ResultPvpUserRankInfo
	{
		public string name;
		public string avatar;
		public int lv;
		public int arenaPoint;
		public int rank;
		public ResultPvpUserRankInfo(string name, string avatar, int lv, int arenaPoint, int rank)
		{
			this.name = name;
			this.avatar = avatar;
			this.lv = lv;
			this.arenaPoint = arenaPoint;
			this.rank = rank;
		}
	}

	public class ResultPvpUserRankView : MonoBehaviour
	{
		public UILabel lvLabel;
		public UILabel nameLabel;
		public UITexture avatar;
		public UISprite rankicon;
		public UILabel rankiconlb;
		public UILabel rankcall;
		public UILabel rankLable;
		void Awake ()
		{
		}

		public void SetUserRankInfo (ResultPvpUserRankInfo info)
		{
			lvLabel.text = info.lv.ToString ();
			nameLabel.text = info.name;
			Utils.GetAvatar (info.avatar, avatar);

			// The medal entry depends on both rank and points. Its name is localized and
			// upper-cased, and its key, lower-cased, becomes the icon sprite name.
			rot.config.SecondArenaConfigRanksItem rankMedalEntry = Service.Get<ConfigManager>().
				GetSecondArenaConfig().GetRankNearBy(info.rank, info.arenaPoint);

			rankLable.text = (info.arenaPoint).ToString() + LocalizationText.PTS;
			rankcall.text = Localization.Get(rankMedalEntry.name).ToUpper();

			NGUITools.SetActive (rankiconlb.gameObject, false);
			rankicon.spriteName = rankMedalEntry.arenaKey.ToLower();
		}

		/// <summary>
		/// Sizes the medal icon to its sprite's pixel size, then halves it.
		/// </summary>
		public void FinishUpdateAtlas ()
		{
			rankicon.MakePixelPerfect();
			rankicon.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f) ;
		}
	}
}
