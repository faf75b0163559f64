using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net.model.send;
using UnityEngine;

namespace rot.main.dailyboss
{
	// The briefing of the chosen challenge: its team (changed through the hero screen), today's entries, and the start
	// button, which asks the server to start the chosen difficulty's dungeon (the server refuses past the day's allowance).
	public class DailyBossBriefingPopup : BasePopup
	{
		public UITexture bg;
		public GameObject wg_friend;
		public GameObject team_container;
		public GameObject btn_start;
		public UILabel lb_available;
		public UILabel lb_titleChance;

		private TeamView teamView;

		protected override void Awake()
		{
			base.Awake();
			InitSwitchMate();
			EventDelegate onBack = new EventDelegate(() => {
				BackPopup(null);
			});
			Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject,
				new UpdateType[] { UpdateType.GOLD, UpdateType.GEM },
				DailyBossUI.GetModeName(Service.Get<DailyBossDataManager>().DailyBossModeSelected), onBack, UserResourcesLeftCornerType.None));
			Service.Get<SignalManager>().instantiateTeamViewSignal.Dispatch(new InstantiateTeamViewParameter(team_container, GetPurpose(), TeamViewType.DAILY_BOSS, false));
			teamView = GetComponentInChildren<TeamView>();
			RotTextureTools.OnGetTextureSuccess callback = delegate(Texture texture) {
				bg.mainTexture = texture;
			};
			Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_BATTLEMENU, callback);
			UIEventListener.Get(btn_start).onClick += ClickStart;
		}

		private void InitSwitchMate()
		{
			GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/SwitchMateTable");
			GameObject go = NGUITools.AddChild(wg_friend, prefab);
			SwitchMateTable switchMateTable = go.GetComponentInChildren<SwitchMateTable>();
			switchMateTable.SetCanSelectMate(false);
		}

		private Purpose GetPurpose()
		{
			return DailyBossUI.GetPurpose(Service.Get<DailyBossDataManager>().DailyBossModeSelected);
		}

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
			if (teamView != null)
			{
				teamView.OnChangeTab(GetPurpose());
			}
			DailyBossMode mode = Service.Get<DailyBossDataManager>().DailyBossModeSelected;
			lb_titleChance.text = LocalizationText.DAILY_UPCASE;
			lb_available.text = DailyBossChanceView.GetEnterCount(mode).ToString();
		}

		private void ClickStart(GameObject o)
		{
			Service.Get<SignalManager>().validateInventorySlotSignal.Dispatch(1, new EventDelegate(() => {
				GoToDungeon();
			}));
		}

		private void GoToDungeon()
		{
			DailyBossDataManager manager = Service.Get<DailyBossDataManager>();
			int dungeonId = manager.GetDungeonId(manager.DailyBossModeSelected, manager.DailyBossDifficultySelected);
			Service.Get<SignalManager>().sendDailyBossStartBattleSignal.Dispatch(new SendDailyBossStartBattle(dungeonId, (int)GetPurpose(), string.Empty));
		}
	}
}
