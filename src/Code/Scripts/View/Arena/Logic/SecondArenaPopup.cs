using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.view
{
	// The arena of seasons: the player's rank and arena points this season, the current leader board, and the
	// buttons to the team, the fight (the attack team's formation with its fight button), the battle records, the rules
	// and the shop. Its mediator refreshes the player's line.
	public class SecondArenaPopup : BasePopup
	{
		public UILabel lb_rank;
		public UILabel lb_point;
		public UILabel lb_highestRank;
		public CurrentLeaderboardTableView leaderboard;
		public GameObject btn_setup;
		public GameObject btn_fight;
		public GameObject btn_record;
		public GameObject btn_rules;
		public GameObject btn_shop;

		protected override void Awake()
		{
			base.Awake();
			EventDelegate onBack = new EventDelegate(() => { BackPopup(null); });
			Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject,
				new UpdateType[] { UpdateType.PVP_KEY, UpdateType.GOLD, UpdateType.GEM, UpdateType.GP },
				LocalizationText.ARENA, onBack, UserResourcesLeftCornerType.None));
			UIEventListener.Get(btn_setup).onClick += SetupTeam;
			UIEventListener.Get(btn_fight).onClick += Fight;
			UIEventListener.Get(btn_record).onClick += ShowRecord;
			UIEventListener.Get(btn_rules).onClick += ShowRule;
			UIEventListener.Get(btn_shop).onClick += ShowShop;
		}

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
			ShowPersonalInfo();
			leaderboard.Show(rot.sea.pvp.arena.LeaderBoardType.ARENA_ALL);
		}

		public void ShowPersonalInfo()
		{
			UserSecondArenaData arena = Service.Get<UserData>().userSecondArenaData;
			if (arena == null)
			{
				return;
			}
			lb_rank.text = arena.leaderBoardRank.rank > 0 ? arena.leaderBoardRank.rank.ToString() : "-";
			lb_point.text = arena.leaderBoardRank.arenaPoint.point.ToString();
			lb_highestRank.text = arena.highestRank > 0 ? arena.highestRank.ToString() : "-";
		}

		void SetupTeam(GameObject o)
		{
			Service.Get<SignalManager>().showCurrentArenaFormationPopupSignal.Dispatch();
		}

		void Fight(GameObject o)
		{
			Service.Get<GameStaticData>().showArenaFormationParameter = new ShowArenaFormationParameter(Purpose.ARENA_ATTACK, true);
			Service.Get<SignalManager>().showArenaFormationPopupSignal.Dispatch(null);
		}

		void ShowRecord(GameObject o)
		{
			Service.Get<SignalManager>().showSecondArenaRecordPopupSignal.Dispatch();
		}

		void ShowRule(GameObject o)
		{
			Service.Get<SignalManager>().showArenaRulePopupSignal.Dispatch();
		}

		void ShowShop(GameObject o)
		{
			Service.Get<SignalManager>().showArenaShopPopupSignal.Dispatch();
		}
	}
}
