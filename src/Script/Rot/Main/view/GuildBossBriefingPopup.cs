// Before a guild boss battle: the guild boss team (changed in its team view) and the start button, which asks
// the server to start the battle against the boss of the dungeon loaded (OnStartScenarioGuildBattleCommand then goes to
// the battle).
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net.model.send;
using UnityEngine;

public class GuildBossBriefingPopup : BasePopup
{
	public UITexture bg;
	public GameObject wg_friend;
	public GameObject team_container;
	public GameObject btn_start;

	private TeamView teamView;

	protected override void Awake()
	{
		base.Awake();
		EventDelegate onBack = new EventDelegate(() =>
		{
			BackPopup(null);
		});
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject,
			new UpdateType[] { UpdateType.GC, UpdateType.GOLD, UpdateType.GEM },
			LocalizationText.GUILD_BOSS, onBack, UserResourcesLeftCornerType.None));
		Service.Get<SignalManager>().instantiateTeamViewSignal.Dispatch(new InstantiateTeamViewParameter(team_container, Purpose.GUILD_BOSS, TeamViewType.GUILD_BOSS, false));
		teamView = GetComponentInChildren<TeamView>();
		NGUITools.AddChild(wg_friend, Resources.Load<GameObject>("GUIPrefabs/SwitchMateTable"));

		RotTextureTools.OnGetTextureSuccess onGetTextureSuccess = (Texture texture) =>
		{
			bg.mainTexture = texture;
		};
		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_BATTLEMENU, onGetTextureSuccess);

		UIEventListener.Get(btn_start).onClick += ClickStart;
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		if (teamView != null)
		{
			teamView.OnChangeTab(Purpose.GUILD_BOSS);
		}
	}

	private void ClickStart(GameObject o)
	{
		Service.Get<SignalManager>().validateInventorySlotSignal.Dispatch(1, new EventDelegate(() =>
		{
			rot.config.ScenarioGuildBossInfo boss = Service.Get<ConfigManager>().GetScenarioGuildConfig().GetGuildBossInfoByDungeonId(Service.Get<DungeonData>().CurrentDungeon.id);
			Service.Get<SignalManager>().sendStartScenarioGuildBattleSignal.Dispatch(new SendStartScenarioGuildBattle(boss.worldId, boss.id));
		}));
	}
}
