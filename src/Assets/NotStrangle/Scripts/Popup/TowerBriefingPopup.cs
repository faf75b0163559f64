/*
 * Runs the Tower of Devils briefing popup. Awake builds the mate table, the resource panel showing
 * tower keys, gold and gems, the scenario-type team view for the dungeon team, and the background.
 * Show later selects that team's tab and reads the tower and floor from GameStaticData. Start
 * first validates one inventory slot. It then sends the start request for the stored tower and
 * floor if the user holds at least one tower key, and shows a not-enough-key error otherwise.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class TowerBriefingPopup : BasePopup {
    public UITexture bg;
    public GameObject wg_friend;
    public GameObject team_container;
    public GameObject btn_start;


    TeamView teamView;
    ShowTowerBriefingPoupParameter parameter;

    protected override void Awake() {
        base.Awake();
        InitSwitchMate();
        EventDelegate onBackBtn = new EventDelegate(() => BackPopup(null));
        InstantiateUserResourcesPanelParameter i = new InstantiateUserResourcesPanelParameter(gameObject, new UpdateType[] { UpdateType.TOWER_KEY, UpdateType.GOLD, UpdateType.GEM }, LocalizationText.PREPARE, onBackBtn, UserResourcesLeftCornerType.None);
        Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(i);

        InstantiateTeamViewParameter iParamt = new InstantiateTeamViewParameter(team_container, Service.Get<UserData>().dungeonTeamID, TeamViewType.SCENARIO, false);
        Service.Get<SignalManager>().instantiateTeamViewSignal.Dispatch(iParamt);
        // Looked up right after the dispatch, so it is found only if the signal has already placed
        // the team view under team_container.
        teamView = GetComponentInChildren<TeamView>();

        RotTextureTools.OnGetTextureSuccess callback = (Texture texture) => {
            bg.mainTexture = texture;
        };
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_BATTLEMENU, callback);

        UIEventListener.Get(btn_start).onClick += ClickStart;
    }

    protected override void OnDestroy() {
        base.OnDestroy();
    }

    /// <summary>
    /// Each enable dispatches the tower briefing tutorial step.
    /// </summary>
    protected override void onEnable() {
        base.onEnable();
        Service.Get<TutorialManager>().Dispatch(TutorialKey.TOWER_BRIEFING_POPUP);
    }

    /// <summary>
    /// Mates are shown here but cannot be selected.
    /// </summary>
    private void InitSwitchMate() {
        GameObject sourceSwitchMateTable = Resources.Load<GameObject>("GUIPrefabs/SwitchMateTable");
        GameObject twitchMateGameObj = NGUITools.AddChild(wg_friend, sourceSwitchMateTable);
        SwitchMateTable switchMateTable = twitchMateGameObj.GetComponentInChildren<SwitchMateTable>();
        switchMateTable.SetCanSelectMate(false);
    }

    public void Show() {
        NGUITools.SetActive(gameObject, true);
        parameter = Service.Get<GameStaticData>().showTowerBriefingPoupParameter;
        // Selecting the tab redraws the team through TeamView.Show.
        teamView.OnChangeTab(Service.Get<UserData>().dungeonTeamID);
    }

    public void ClickStart(GameObject o) {
        Service.Get<SignalManager>().validateInventorySlotSignal.Dispatch(1, new EventDelegate(() => {
            GoToDungeon();
        }));
    }

    void GoToDungeon() {
        if (IsEnoughChance()) {
            TowerOfDevilsManager manager = Service.Get<TowerOfDevilsManager>();

            Service.Get<SignalManager>().sendStartTowerOfDevilSignal.Dispatch(new StartTowerOfDevilParameter(parameter.towerId, parameter.floorId));
        } else {
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.DUNGEON_NOT_ENOUGH_KEY, LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
        }
    }

    /// <summary>
    /// A key count of zero or below counts as no chance.
    /// </summary>
    public bool IsEnoughChance() {
        return Service.Get<UserData>().GetTowerKey() > 0;
    }
}

public class ShowTowerBriefingPoupParameter {
    public int towerId;
    public int floorId;

    public ShowTowerBriefingPoupParameter(int towerId, int floorId) {
        this.towerId = towerId;
        this.floorId = floorId;
    }
}
