/*
 * Arena main screen. Awake requests a user resources panel, caches the hero-card and opponent
 * views under its two tables, and binds six buttons. Show activates the popup and refills the
 * formation name, team cards, rank and win/loss counts, team power and opponent slots from
 * services. Whether the attack or the defense team is shown depends on
 * GameStaticData.arenaTeamType, which GetTeamData and GetTeamPurpose read on each call. Refresh
 * only raises refreshOpponentSignal; the other buttons dispatch SignalManager signals that open
 * related popups.
 */
using UnityEngine;
using drataTo.Utils.Core;
using System.Collections.Generic;
using strange.extensions.signal.impl;
using rot.main.signals;
using rot.main.datamanager;
using rot.net;

namespace rot.main.view
{
	public class ArenaPopup : BasePopup
    {
		public GameObject btn_refresh;
		public GameObject btn_setup;
		public GameObject btn_rules;
		public GameObject btn_ladder;
		public GameObject btn_record;
		public GameObject btn_shop;
		public UILabel lb_teamPowerTittle;
		public UILabel lb_winTittle;
		public UILabel lb_loseTittle;
		public UILabel lb_teamPower;
		public UILabel lb_wincount;
		public UILabel lb_loseCount;
		public UILabel lb_rank;
		public UITable table_hero;
		public UITable table_opponents;
		public UILabel lb_formationName;

		internal Signal refreshOpponentSignal = new Signal();

		private ArenaCardView[] arenaHeroViews;
		private ArenaOpponentView[] arenaOpponentViews;



		protected override void Awake ()
		{
			base.Awake ();

			// The back action closes this popup through BackPopup and is handed to the resources
			// panel along with the resource types to display.
			var onBackEventDelegate = new EventDelegate (() => { BackPopup (null); });

			Service.Get<SignalManager> ().instantiateUserResourcesPanelSignal.Dispatch (new InstantiateUserResourcesPanelParameter (gameObject,
				new UpdateType[]{ UpdateType.PVP_KEY, UpdateType.GOLD, UpdateType.GEM, UpdateType.GP },
				LocalizationText.ARENA, onBackEventDelegate, UserResourcesLeftCornerType.None));
				
			// Views are collected once, inactive ones included, so the number of slots is fixed by
			// the prefab. ShowMyTeam and ShowOpponents index these arrays, so Awake must run
			// before Show.
			arenaHeroViews = table_hero.GetComponentsInChildren<ArenaCardView> (true);
			arenaOpponentViews = table_opponents.GetComponentsInChildren<ArenaOpponentView> (true);

			UIEventListener.Get (btn_refresh).onClick += RefreshOpponent;
			UIEventListener.Get (btn_setup).onClick += SetupTeam;
			UIEventListener.Get (btn_ladder).onClick += ShowLeaderboard;
			UIEventListener.Get (btn_record).onClick += ShowArenaRecord;
			UIEventListener.Get (btn_rules).onClick += ShowRule;
			UIEventListener.Get (btn_shop).onClick += ShowShop;
		}
		/// <summary>
		/// Order matters only in that every step reads current service data; calling Show again
		/// refreshes all sections, which is how a team selection change is applied.
		/// </summary>
		public void Show ()
		{
			NGUITools.SetActive (gameObject, true);

			ShowFormationName ();
			ShowMyTeam ();
			ShowMyRank ();
			ShowMyTeamPower ();
			ShowOpponents ();
		}

		protected override void onEnable ()
		{
			base.onEnable ();
			SoundManager.Get ().playMusic (ScriptableObjectData.soundConfig.GetMusicPath (MusicScene.BATTLE_MENU));	



			Service.Get<TutorialManager> ().Dispatch (TutorialKey.ARENA_POPUP);
		}

		/// <summary>
		/// Fills slots in order from the cached opponent list and hides slots past its end. For
		/// example, 3 opponents and 5 views show views 0–2 and hide views 3–4. Reposition then
		/// re-lays out the table after visibility changes.
		/// </summary>
		public void ShowOpponents ()
		{
			List<ArenaOpponentData> opponentDatas = Service.Get<ArenaCacheData> ().GetArenaOpponentDatas ();
				
			for (int i = 0; i < arenaOpponentViews.Length; i++)
			{
				if (i >= opponentDatas.Count)
				{
					arenaOpponentViews [i].Hide ();
				} else
				{
					arenaOpponentViews [i].Show (opponentDatas [i]);
				}
			}
			table_opponents.Reposition ();
		}
		/// <summary>
		/// Same slot filling as ShowOpponents, using the members of whichever arena team
		/// GetTeamData selects.
		/// </summary>
		public void ShowMyTeam ()
		{

			List<HeroData> heroDatas = GetTeamData ().GetListMemberData ();

			for (int i = 0; i < arenaHeroViews.Length; i++)
			{
				if (i >= heroDatas.Count)
				{
					arenaHeroViews [i].Hide ();
				} else
				{
					arenaHeroViews [i].Show (heroDatas [i]);
				}
			}
			table_hero.Reposition ();
		}
		void ShowFormationName ()
		{
			UserTeam userTeam = Service.Get<UserTeam> ();
			TeamData teamData = userTeam.GetTeamData (GetTeamPurpose ());

			// Looks up the formation in the user's formation list by the team's formationID. The
			// enhance level is read from that formation, while the name comes from the ID.
			Formation formation = FormationTools.GetFormation (Service.Get<UserData> ().formationData.formations, teamData.formationID);

			// Label reads as formation name, LV text, a dot and the enhance level, all upper case.
			lb_formationName.text  = Utils.ShowText (LabelType.ALL_UPPER, Utils.GetFormationName (teamData.formationID) + " " + LocalizationText.LV + "." + formation.enhanceLevel);
		}

		void ShowMyTeamPower ()
		{
			TeamWithFormationBuffDataManager teamManager = GetTeamData();
			int teamPower =Utils.GetTeamPower (teamManager);
			lb_teamPower.text = Utils.NumberFormat (teamPower);
		}
		void ShowMyRank ()
		{
			UserData userData = Service.Get<UserData> ();
			// SetRankColor receives the label itself along with currentRank; its returned text is
			// prefixed with a space.
			lb_rank.text =	" "+Utils.SetRankColor (lb_rank,userData.pvpData.currentRank);
			lb_wincount.text = string.Format (LocalizationText.ARENA_WIN_COUNT, userData.pvpData.winCount);
			lb_loseCount.text = string.Format(LocalizationText.ARENA_LOSE_COUNT , userData.pvpData.loseCount);
		}

		/// <summary>
		/// Both managers are cast to the shared base type, so callers can list members and compute
		/// power without knowing which team is active.
		/// </summary>
		TeamWithFormationBuffDataManager GetTeamData ()
		{
			return Service.Get<GameStaticData> ().arenaTeamType == ArenaTeamType.ATTACK ? (TeamWithFormationBuffDataManager)Service.Get<MyArenaAttackTeamManager> () : (TeamWithFormationBuffDataManager)Service.Get<MyArenaDefenseTeamManager> ();
		}
		Purpose GetTeamPurpose ()
		{
			return  Service.Get<GameStaticData> ().arenaTeamType == ArenaTeamType.ATTACK ? Purpose.ARENA_ATTACK : Purpose.ARENA_DEFENSE;
		}
		/// <summary>
		/// The signal carries null, so the purpose reaches the formation popup through
		/// GameStaticData.showArenaFormationParameter. That parameter must be set before the
		/// dispatch.
		/// </summary>
		void SetupTeam (GameObject o)
		{
			Purpose purpose = GetTeamPurpose ();
			ShowArenaFormationParameter param = new ShowArenaFormationParameter (purpose, false);
			Service.Get<GameStaticData> ().showArenaFormationParameter = param;
			Service.Get<SignalManager> ().showArenaFormationPopupSignal.Dispatch (null);
		}

		void ShowLeaderboard (GameObject o)
		{
			Service.Get<SignalManager> ().showArenaLeaderBoardPopupSignal.Dispatch ();
		}

		/// <summary>
		/// Fetches nothing itself. ArenaPopupMediator forwards this signal to
		/// SendPvpFindOpponentsSignal.
		/// </summary>
		void RefreshOpponent (GameObject o)
		{
			refreshOpponentSignal.Dispatch ();
		}

		void ShowArenaRecord (GameObject o)
		{
			Service.Get<SignalManager> ().showArenaRecordPopupSignal.Dispatch ();
		}

		void ShowRule (GameObject o)
		{
			Service.Get<SignalManager> ().showArenaRulePopupSignal.Dispatch ();
		}

		void ShowShop (GameObject o)
		{
			Service.Get<SignalManager> ().showArenaShopPopupSignal.Dispatch ();
		}
	}
}
