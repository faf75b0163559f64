/*
 * Declares StrangeIoC signal types for the arena, second arena and leaderboard popups. Each class
 * only fixes a payload type, either none or a single argument, so listeners bind to a distinct
 * type for each event.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using drataTo.Utils.Core;
using rot.main.view;
using rot.main.uiview;
using rot.dataManager;
using rot.sea.pvp.arena;

namespace rot.main.signals
{
    public class ShowArenaPopupSignal : Signal
    {
        public ShowArenaPopupSignal():base()
        {
        }
    }

    public class ShowSecondArenaEndSeasonRewardSignal : Signal<SecondArenaEndSeasonRewardPopupParameter>
	{
		public ShowSecondArenaEndSeasonRewardSignal():base()
		{
		}
	}

	public class ShowSecondArenaDownRankSignal : Signal<SecondArenaDownRankConfirmPopupParameter>
	{
		public ShowSecondArenaDownRankSignal():base()
		{
		}
	}

    public class ShowSecondArenaPopupSignal : Signal
    {
        public ShowSecondArenaPopupSignal():base()
        {
        }
    }
    public class ShowTapAddFriendPopupSignal : Signal<CurrentLeaderBoardUserData>
    {
        public ShowTapAddFriendPopupSignal():base()
        {
        }
    }

    /// <summary>
    /// The two leaderboard signals both carry a LeaderBoardType but are separate types, so
    /// dispatching one never reaches listeners bound to the other.
    /// </summary>
    public class UpdateLeaderBoardSignal : Signal<LeaderBoardType>
    {
        public UpdateLeaderBoardSignal():base()
        {
        }
    }


    //目前主類別，切換了category不需要重新抓取資料
    public class UpdateCurrentLeaderBoardSignal : Signal<LeaderBoardType>
    {
        public UpdateCurrentLeaderBoardSignal():base()
        {
        }
    }

	/// <summary>
	/// This signal and the season-time check below carry a SecondArenaPopup instance to their
	/// listeners.
	/// </summary>
	public class UpdateSecondArenaPersonalInfoSignal : Signal<SecondArenaPopup>
	{
		public UpdateSecondArenaPersonalInfoSignal():base()
		{
		}
	}

	public class CheckingSeasonTimeSecondArenaSignal : Signal<SecondArenaPopup>
	{
		public CheckingSeasonTimeSecondArenaSignal():base()
		{
		}
	}

    public class ShowArenaLeaderBoardPopupSignal : Signal
    {
        public ShowArenaLeaderBoardPopupSignal():base()
        {
        }
    }
}
