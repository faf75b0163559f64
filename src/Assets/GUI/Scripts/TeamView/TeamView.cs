/*
 * Shows and edits the five-slot hero team for one purpose inside a scenario, daily boss, defense
 * mode or guild boss briefing. Init(parameter) must run before Init(), because the tab filter
 * reads parameter.type. OnChangeTab then records the purpose, highlights its tab and redraws
 * through Show. Show takes the team from UserTeam, hero data from UserCollectData and lock state
 * from UserData, and fills the CardView slots and the leader panel. While the view is active,
 * changes in those services queue a redraw of the current purpose, and other code can replay the
 * swap particle effect through PlayEffect.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.dailyboss;
using rot.main.defense;
using rot.config;

public class TeamView : TeamEditView, Observer<UserCollectData>, Observer<UserData>, Observer<UserTeam> {
    public GameObject btn_help;

    public GameObject btn_heroanditem;
    public UIWidget inventoryCenterPoint;
    public UIWidget widgetSwapEffect;


    /// <summary>
    /// Slot cards found under this object. Each card's index is set to its array position in Awake,
    /// and Show and the elite lock address slots 0 to 4 directly, so fewer than five cards would
    /// fail there.
    /// </summary>
    private CardView[] team;

    private TeamTabView[] tabs;

    private TeamLeaderInfo leaderInfo;

    /// <summary>
    /// Card game objects in the same order as team. They are handed to the base class through
    /// GameObjectClick, and each one gets the slot click handler.
    /// </summary>
    private GameObject[] objects;

    private InstantiateTeamViewParameter parameter;


    /// <summary>
    /// Purpose currently on screen. Every queued observer redraw uses it, so it must follow each
    /// tab change.
    /// </summary>
    private Purpose curTeamSelect;

    private ParticleRunAroundFx swapTeamFx;

    /// <summary>
    /// Leader panel mode reported by TeamLeaderInfo.onChange and passed back on each Show, so the
    /// chosen mode survives redraws.
    /// </summary>
    bool isShowBasic = true;

    protected override void Awake() {
        // Registers for team data changes, scenario team changes, hero upgrades and experience
        // changes; each one arrives at one of the UpdateObserver overloads below.
        Service.Get<UserTeam>().AddObserver(this, UpdateType.TEAM_DATA.GetHashCode());
        Service.Get<UserTeam>().AddObserver(this, UpdateType.CHANGE_SCENARIO_TEAM.GetHashCode());
        Service.Get<UserCollectData>().AddObserver(this, UpdateType.UPGRADE_HERO.GetHashCode());
        Service.Get<UserData>().AddObserver(this, UpdateType.EXP.GetHashCode());
        // The swap effect is spawned on the swap widget and set up once; PlayEffect only replays
        // it.
        swapTeamFx = Utils.SpawnParticleRunAroundFx(widgetSwapEffect.gameObject);
        swapTeamFx.Setup(widgetSwapEffect.gameObject, 1.0f, false, 0.025f, 0.05f);

        team = GetComponentsInChildren<CardView>(true);
        leaderInfo = GetComponentInChildren<TeamLeaderInfo>();
        leaderInfo.onChange = (b) => {
            isShowBasic = b;
        };

        tabs = GetComponentsInChildren<TeamTabView>(true);
        objects = new GameObject[team.Length];

        // Index i here is what GetCardViewType later reports as the slot number.
        for (int i = 0; i < team.Length; i++) {
            team[i].index = i;
            objects[i] = team[i].gameObject;
        }
        UIEventListener.Get(btn_heroanditem).onClick += ShowHeroAndItem;

        for (int i = 0; i < objects.Length; i++) {
            UIEventListener.Get(objects[i]).onClick += OnClickSlot;
        }

        // base.Awake runs only after team and objects are filled.
        base.Awake();
        UpdateGameObj();
    }

    public void Init() {
        InitTabWithPurpose();
    }

    private void InitTabWithPurpose() {
        for (int i = 0; i < tabs.Length; i++) {
            NGUITools.SetActive(tabs[i].gameObject, IsActiveTab(tabs[i]));
        }
        // Tabs sit under a UITable, and repositioning after toggling them lays out only the active
        // ones. tabs[0] is used to find the table, so at least one tab must exist.
        UITable t = NGUITools.FindInParents<UITable>(tabs[0].gameObject);
        t.Reposition();
    }

    protected override GameObject[] GameObjectClick() {
        return objects;
    }

    /// <summary>
    /// The slot number comes straight from the index assigned in Awake.
    /// </summary>
    public override CardViewType GetCardViewType(GameObject o, out int slot) {
        CardView cardView = o.GetComponent<CardView>();
        slot = cardView.index;
        return cardView.type;
    }

    protected override UIWidget GetInventoryCenterPoint() {
        return inventoryCenterPoint;
    }

    protected override bool CheckServer() {
        return true;
    }

    /// <summary>
    /// Stores the launch parameter and starts on its purpose. The hero-and-item button is hidden
    /// when the view is already inside that screen.
    /// </summary>
    public void Init(InstantiateTeamViewParameter parameter) {
        this.parameter = parameter;
        this.curTeamSelect = parameter.purpose;
        if (parameter.isInHeroAndItem) {
            NGUITools.SetActive(btn_heroanditem, false);
        }
        else {
            NGUITools.SetActive(btn_heroanditem, true);
        }
    }

    private void OnDestroy() {
        Service.Get<UserTeam>().RemoveObserver(this);
        Service.Get<UserCollectData>().RemoveObserver(this);
    }

    /// <summary>
    /// Also writes the purpose into GameStaticData.heroInfoTeamID, so that shared value follows the
    /// tab chosen here.
    /// </summary>
    public void OnChangeTab(Purpose purpose) {
        curTeamSelect = purpose;
        Service.Get<GameStaticData>().heroInfoTeamID = purpose;
        for (int i = 0; i < tabs.Length; i++) {
            if (tabs[i].pupose == purpose) {
                tabs[i].SetSelected(true);
            }
            else {
                tabs[i].SetSelected(false);
            }
        }
        Show(purpose);
    }

    /// <summary>
    /// SCENARIO shows every tab whose purpose is a scenario team. Daily boss, defense and guild
    /// boss show only the tab that matches parameter.purpose, and any other type hides the tab.
    /// </summary>
    private bool IsActiveTab(TeamTabView tab) {
        switch (parameter.type) {
            case TeamViewType.SCENARIO:
                return Utils.IsScenarioTeam(tab.pupose);
            case TeamViewType.DAILY_BOSS:
                return tab.pupose == parameter.purpose;
            case TeamViewType.DEFENSE_MODE:
                return tab.pupose == parameter.purpose;
            case TeamViewType.GUILD_BOSS:
                return tab.pupose == parameter.purpose;
            default:
                return false;
        }
    }

    /// <summary>
    /// Rebuilds every slot for the given purpose. A hero collect id of -1 means an empty slot and
    /// shows the card with null. UserData locks are applied after filling, and in scenario mode the
    /// elite team size can lock more slots. ModifyTeamCacheData.Team is set to the purpose on each
    /// call.
    /// </summary>
    private void Show(Purpose purpose) {
        NGUITools.SetActive(gameObject, true);
        UserData userData = Service.Get<UserData>();
        UserCollectData userCollectData = Service.Get<UserCollectData>();
        UserTeam userTeam = Service.Get<UserTeam>();
        TeamData teamData = userTeam.GetTeamData(purpose);
        Service.Get<ModifyTeamCacheData>().Team = purpose;

        for (int i = 0; i < 5; i++) {
            int heroCollectID = teamData.GetHeroCollectId(i);
            if (heroCollectID != -1) {
                HeroCollectData _heroCollectData = userCollectData.GetHeroCollectData(heroCollectID);
                team[i].Show(_heroCollectData);
            }
            else {
                team[i].Show(null);
            }
        }


        for (int i = 0; i < 5; i++) {
            if (userData.IsLock(i))
                team[i].Lock();
        }

        leaderInfo.Show(isShowBasic);
        // The leader panel gets the data manager chosen for this purpose by GetTeamDataManger.
        leaderInfo.UpdateData(GetTeamDataManger(purpose));

        HeroCollectData leader = userCollectData.GetHeroCollectData(teamData.GetHeroCollectId(0));
        ActiveSkillStats activeSkillStats = Service.Get<ConfigManager>().GetHeroConfig().FindActiveSkill(leader.ID);
        PassiveSkillStats passiveSkillStats = Service.Get<ConfigManager>().GetHeroConfig().FindBonusEffect(leader.ID);

        switch (parameter.type) {
            case TeamViewType.SCENARIO:
                CheckLockTeamSlotWithEliteMode();
                break;
        }
        Utils.CheckAndLoadAllAtlasInObject(this.gameObject);
    }

    /// <summary>
    /// Daily boss purposes get a manager generated for the selected boss mode, and defense mode
    /// gets one for the current difficulty. Guild boss builds a new manager from the stored guild
    /// boss team on each call, and every other purpose gets the shared DungeonTeamDataManager
    /// service.
    /// </summary>
    DungeonTeamDataManager GetTeamDataManger(Purpose purpose) {
        switch (purpose) {
            case Purpose.DAILY_BOSS_GUARDIAN:
            case Purpose.DAILY_BOSS_MARKSMAN:
            case Purpose.DAILY_BOSS_BEAUTY:
                DailyBossDataManager dailyBossDataManager = Service.Get<DailyBossDataManager>();
                return dailyBossDataManager.GenerateTeamDataManager(dailyBossDataManager.DailyBossModeSelected);
            case Purpose.DEFENSE_MODE:
                DefenseModeDataManager defenseModeDataManager = Service.Get<DefenseModeDataManager>();
                return defenseModeDataManager.GenerateTeamDataManager(defenseModeDataManager.CurrentDifficulty);
            case Purpose.GUILD_BOSS:
                DungeonTeamDataManager guildbossDataManager = new DungeonTeamDataManager(false);
                TeamData teamData = Service.Get<UserTeam>().GetTeamData(Purpose.GUILD_BOSS);
                guildbossDataManager.ChangeTeam(teamData.GetHeroData());
                return guildbossDataManager;

            default:
                return Service.Get<DungeonTeamDataManager>();
        }
    }

    public void Hide() {
        NGUITools.SetActive(gameObject, false);
    }

    #region IObserver

    /// <summary>
    /// Acts only while the view is active. The redraw of the current purpose is handed to
    /// NotifyObserverQueue under the update type instead of running here.
    /// </summary>
    public void UpdateObserver(UserTeam subcriber, int type) {
        if (NGUITools.GetActive(gameObject)) {
            Service.Get<NotifyObserverQueue>().AddQueue(type, () => {
                Show(curTeamSelect);
            });
        }
    }

    public void PlayEffect() {
        swapTeamFx.Play();
    }

    /// <summary>
    /// Same queued redraw as for team changes, here after a hero upgrade.
    /// </summary>
    public void UpdateObserver(UserCollectData subcriber, int type) {
        if (NGUITools.GetActive(gameObject)) {
            Service.Get<NotifyObserverQueue>().AddQueue(type, () => {
                Show(curTeamSelect);
            });
        }
    }

    /// <summary>
    /// Closes the current mode's briefing before opening its hero popup; a view type with no case
    /// does nothing.
    /// </summary>
    private void ShowHeroAndItem(GameObject o) {
        switch (parameter.type) {
            case TeamViewType.SCENARIO:
                Service.Get<SignalManager>().hideDungeonBriefingPopupSignal.Dispatch();
                Service.Get<SignalManager>().showHeroAndItemPopupSignal.Dispatch();
                break;

            case TeamViewType.DAILY_BOSS:
                
                Service.Get<SignalManager>().hideDailyBossBriefingSignal.Dispatch();
                Service.Get<SignalManager>().showDailyBossHeroPopupSignal.Dispatch();
                break;
            case TeamViewType.DEFENSE_MODE:
                Service.Get<SignalManager>().hideDefenseModeBriefingSignal.Dispatch();
                Service.Get<SignalManager>().showDefenseModeHeroAndItemSignal.Dispatch();
                break;
            case TeamViewType.GUILD_BOSS:
                Service.Get<SignalManager>().hideGuildBossBriefingPopupSignal.Dispatch();
                Service.Get<SignalManager>().showGuildBossHeroPopupSignal.Dispatch();
                break;
        }
    }

    /// <summary>
    /// Must check 2 condition to lock team slot: current scene must be worldmap & dungeon must select elite mode
    /// </summary>
    private void CheckLockTeamSlotWithEliteMode() {
        DungeonInfo currentDungeon = Service.Get<DungeonData>().CurrentDungeon;
        if (Service.Get<GameStaticData>().currentScene == SceneType.WORLDMAP && currentDungeon.mode == DungeonMode.ELITE) {
            EliteModeInfo eliteModeInfo = Service.Get<ConfigManager>().GetEliteModeConfig().GetEliteModeInfo(currentDungeon.eliteModeID);
            if (eliteModeInfo.ContainsQuestKey(EliteModeQuestKey.TEAM_SIZE)) {
                EliteModeQuestInfo teamSizeQuestInfo = eliteModeInfo.GetQuestInfo(EliteModeQuestKey.TEAM_SIZE);
                // With a team size quest value of 3, slots 3 and 4 are locked and slots 0 to 2
                // stay usable. The value is truncated to int, and a value of 5 or more locks
                // nothing.
                for (int i = (int)teamSizeQuestInfo.value; i < 5; i++) {
                    team[i].Lock();
                }
            }
        }
    }


    /// <summary>
    /// A slot click matters only when a HeroAndItemPopup is cached: its inventory switches to the
    /// hero tab unless it already shows it.
    /// </summary>
    private void OnClickSlot(GameObject o) {
        GameObject popupObject = Service.Get<GameStaticData>().GetCachePopup(typeof(HeroAndItemPopup));
        if (popupObject != null) {
            HeroAndItemPopup popupHeroAndItem = popupObject.GetComponent<HeroAndItemPopup>();
            InventoryTabType currentInventoryTab = popupHeroAndItem.GetCurInventoryType();
            if (currentInventoryTab != InventoryTabType.HERO) {
                Service.Get<SignalManager>().onClickInventoryTabSignal.Dispatch(InventoryTabType.HERO);
            }
        }

    }

    /// <summary>
    /// In an elite dungeon on the world map, a locked slot shows the elite-mode warning; otherwise
    /// the base handling for locked slots runs.
    /// </summary>
    protected override void OnClickSlotLock(int slot) {
        DungeonInfo currentDungeon = Service.Get<DungeonData>().CurrentDungeon;
        bool onElite = false;
        if (Service.Get<GameStaticData>().currentScene == SceneType.WORLDMAP && currentDungeon.mode == DungeonMode.ELITE) {
            onElite = true;
        }
        if (onElite) {
            Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.SLOT_LOCK_BY_ELITEMODE);
        }
        else {
            base.OnClickSlotLock(slot);
        }
    }

    public void UpdateObserver(UserData subcriber, int type) {
        // The this test uses Unity's object truth check, which is false once the component is
        // destroyed, so a late notice is dropped.
        if (this && NGUITools.GetActive(gameObject)) {
            Service.Get<NotifyObserverQueue>().AddQueue(type, () => {
                Show(curTeamSelect);
            });
        }
    }

    #endregion
}
