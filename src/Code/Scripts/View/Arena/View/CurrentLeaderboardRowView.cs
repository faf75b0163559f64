/*
 * Leaderboard row for one CurrentLeaderBoardUserData. OnShow activates the row and fills it: rank
 * tier name and icon from the arena config, level, name, points, avatar, and the position derived
 * from the item index. Tapping the row dispatches the add-friend popup signal with the stored
 * data, or logs a message if no data has been shown yet. Hide and Show only toggle visibility,
 * which lets the table pool rows.
 */
using drataTo.Utils.Core;
using UnityEngine;
using rot.main.datamanager;
using rot.dataManager;
using rot.config;
namespace rot.main.view
{
	public class CurrentLeaderboardRowView : WrapContentItemView
	{
		public UILabel lb_rank_call;
		public UILabel lb_rank_point;
		public UISprite spr_rank;
		public UISprite spr_rank_corner;
		public UILabel lb_rank_order;
		public UILabel lb_level;
		public UILabel lb_name;
		public UITexture sp_avatar;
		public GameObject RowButton; 
		private CurrentLeaderBoardUserData currentLeaderBoardUserData ;

		void Awake ()
		{
			UIEventListener.Get (RowButton.gameObject).onClick += TapAddFriend;
		}

		protected override void OnShow (WrapContentData data)
		{
			base.OnShow (data);
			NGUITools.SetActive (gameObject, true);
			currentLeaderBoardUserData = data as CurrentLeaderBoardUserData ;
			UpdateDataCurrentLeaderboard (currentLeaderBoardUserData);
		}
		public  void Hide ()
		{
			NGUITools.SetActive (gameObject, false);
		}
		public void Show ()
		{
			NGUITools.SetActive (gameObject, true);
		}
		void UpdateDataCurrentLeaderboard (CurrentLeaderBoardUserData currentLeaderBoardUserData)
		{
			// The tier is chosen from both rank and arenaPoint through GetRankNearBy. Its name is
			// a localization key, and its lowercased arenaKey is used as the sprite name.
			SecondArenaConfigRanksItem rank = Service.Get<ConfigManager>().GetSecondArenaConfig().GetRankNearBy(currentLeaderBoardUserData.rank,currentLeaderBoardUserData.arenaPoint);
			// The GameObject is renamed to the user's display name on every fill.
			gameObject.name = currentLeaderBoardUserData.displayName.ToString();
			lb_level.text = currentLeaderBoardUserData.level.ToString();
			lb_name.text = currentLeaderBoardUserData.displayName.ToString();
			lb_rank_point.text = currentLeaderBoardUserData.arenaPoint.ToString() + " " + LocalizationText.PTS;
			lb_rank_call.text = Localization.Get(rank.name).ToUpper();
			spr_rank.spriteName = rank.arenaKey.ToLower();
			Utils.GetAvatar(currentLeaderBoardUserData.avatar, sp_avatar);
			// index is zero-based, so index 0 displays as "1". The first three positions (index
			// 0–2) use font size 30; all others use 20.
			lb_rank_order.text = (index+1).ToString();
			lb_rank_order.fontSize = index <= 2 ? 30 : 20;
			// The default corner sprite is set first, and the switch overrides it only for
			// displayed positions "1", "2" and "3". Without the reset, a pooled row would keep an
			// old top-three sprite.
			spr_rank_corner.spriteName = "tu";
			switch (lb_rank_order.text) {
			case "1":
				spr_rank_corner.spriteName = "nhat";
				break;
			case "2":
				spr_rank_corner.spriteName = "nhi";
				break;
			case "3":
				spr_rank_corner.spriteName = "ba";
				break;
			}
		}

		void TapAddFriend (GameObject o )
		{
			if(currentLeaderBoardUserData != null) {
				Service.Get<rot.main.datamanager.SignalManager>().showTapAddFriendPopupSignal.Dispatch(currentLeaderBoardUserData);
			}
			else{
				DLog.Log("currentLeaderBoardUserData null");
			}
		}

		void ShowInfo (GameObject o)
		{
			Service.Get<rot.main.datamanager.SignalManager> ().sendReadUserDetailWithGoalSignal.Dispatch(currentLeaderBoardUserData.userId, ReadUserDetailGoal.SHOW_INFO_ARENA);
		}
	}
}
