/*
 * Recycled leaderboard row inside a wrap-content list. OnShow takes the item as
 * CurrentLeaderBoardUserData, keeps it for the click handlers, and fills the name, level, points,
 * rank, avatar and rank tier. The tier comes from GetRankNearBy in the second arena config, using
 * the user's rank and arena points. The visit button opens a confirm popup whose OK goes to the
 * arena. Clicking the avatar asks for that user's details with the arena info goal.
 */
using drataTo.Service.DataManager;
using drataTo.Utils.Core;
using drataTo.Utils.Core.DesignPattern.servicelocator;
using rot.main.datamanager;
using rot.main.view;
using rot.dataManager;
using rot.net;
using rot.sharelib.dataManager.user;
using rot.ui;
using UnityEngine;

namespace rot.main.view
{
	public class LeaderboardRowView : WrapContentItemView
	{
		public UILabel lb_rank_call;
		public UILabel lb_rank_point;
		public UILabel lb_level;
		public UILabel lb_name;
		public UITexture sp_avatar;
		public UILabel lb_rank;
		public UISprite personal_spr_rankicon;
		public UILabel personal_spr_rankiconlb;
		public GameObject btn_visit;

		/// <summary>
		/// Replaced on each OnShow as the list recycles the row, so Visit and ShowInfo act on
		/// whichever user the row shows at that moment.
		/// </summary>
		private CurrentLeaderBoardUserData currentleaderBoardUserData;

		void Awake ()
		{
			UIEventListener.Get (btn_visit).onClick += Visit;
			UIEventListener.Get (sp_avatar.gameObject).onClick += ShowInfo;
		}

		protected override void OnShow(WrapContentData data)
		{
			base.OnShow(data);
			NGUITools.SetActive(gameObject, true);
			// The data must be a CurrentLeaderBoardUserData; the as cast gives null for any other
			// type.
			this.currentleaderBoardUserData = data as CurrentLeaderBoardUserData;
			UpdateData(currentleaderBoardUserData);
		}

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		private void UpdateData (CurrentLeaderBoardUserData currentleaderBoardUserData)
		{
			var secondArenaRanksItem = Service.Get<ConfigManager>().GetSecondArenaConfig().GetRankNearBy(currentleaderBoardUserData.rank, currentleaderBoardUserData.arenaPoint);
			// The GameObject is renamed after the player, so its name in the hierarchy changes as
			// the row is recycled.
			gameObject.name = currentleaderBoardUserData.displayName.ToString();
			lb_level.text = currentleaderBoardUserData.level.ToString();
			lb_name.text = currentleaderBoardUserData.displayName.ToString();
			lb_rank_point.text = currentleaderBoardUserData.arenaPoint.ToString() + " " + LocalizationText.PTS;
			lb_rank_call.text = Localization.Get(secondArenaRanksItem.name).ToUpper();
			lb_rank.text = currentleaderBoardUserData.rank.ToString();
			Utils.GetAvatar(currentleaderBoardUserData.avatar, sp_avatar);
			personal_spr_rankicon.spriteName = secondArenaRanksItem.arenaKey.ToLower();
			// MakePixelPerfect resets the icon to its native size before the half scale is
			// applied, so each tier icon ends up at half its sprite size.
			personal_spr_rankicon.MakePixelPerfect();
			personal_spr_rankicon.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			if (secondArenaRanksItem.rank < 11)
			{
				NGUITools.SetActive(personal_spr_rankiconlb.gameObject, false);
			}
			else
			{
				NGUITools.SetActive(personal_spr_rankiconlb.gameObject, false);
				personal_spr_rankiconlb.text = Localization.Get("No Rank");
			}
		}

		private void Visit(GameObject o) {
			// The visit popup receives the display name first and the user ID second.
			var data = new string[]{currentleaderBoardUserData.displayName, currentleaderBoardUserData.userId};
			EventDelegate onOk = new EventDelegate (() => {
				Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.ARENA, null);
			});
			Service.Get<SignalManager>().showVisitUserConfirmPopupSignal.Dispatch(Purpose.ARENA_ATTACK, data, onOk);
		}

		private void ShowInfo(GameObject o) {
			Service.Get<SignalManager>().sendReadUserDetailWithGoalSignal.Dispatch(currentleaderBoardUserData.userId, ReadUserDetailGoal.SHOW_INFO_ARENA);
		}
	}
}
