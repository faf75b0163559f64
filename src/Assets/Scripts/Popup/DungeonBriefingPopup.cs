/*
 * Drives the briefing screen shown before a dungeon battle: Awake builds the resource bar, team
 * view and switch-mate table through signals, loads the background and wires the start and raid
 * buttons. Show refreshes the team tab, raid-button visibility, required-key label, title and
 * raid-ticket count from the current dungeon. Starting a battle runs a chain of validation signals
 * (inventory slot, then enter count, then keys) before a normal or elite start request goes out.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.signal.impl;

public class DungeonBriefingPopup : BasePopup, Observer<UserData>
{
    public UITexture bg;
    public GameObject btn_raid;
    public GameObject btn_start;
    public UILabel lb_key;
    public GameObject wg_friend;
    public UILabel lb_raidticket;
    public UITable table;
    public GameObject team_container;

    internal Signal getSwitchMateSignal = new Signal();

    private TeamView teamView;

    private rot.main.view.UserResourcesView userResourcesView;

    private SimpleWrapContent wrapContent;

    /// <summary>
    /// Runs for the RAID_TICKET updates registered in Awake; the type argument is ignored and the
    /// count is read again from UserData.
    /// </summary>
    public void UpdateObserver(UserData subcriber, int type)
    {
        this.lb_raidticket.text = Service.Get<UserData>().numOfRaidTickets.ToString();
    }


    protected override void Awake()
    {
        base.Awake();

        // Removed in OnDestroy, so the observer lasts as long as the popup object, including while
        // it is hidden.
        Service.Get<UserData>().AddObserver(this, UpdateType.RAID_TICKET.GetHashCode());

        // On the world map the back button just closes this popup through BackPopup; from any
        // other scene it loads the world map instead.
        EventDelegate backCallback = new EventDelegate(delegate ()
        {
            if (Service.Get<GameStaticData>().currentScene == SceneType.WORLDMAP)
            {
                BackPopup(null);
            }
            else
            {
                Service.Get<SignalManager>().loadSceneWordMapSignal.Dispatch();
            }
        });

        DungeonData dungeonData = Service.Get<DungeonData>();
        // init cac useresource
        Service.Get<rot.main.datamanager.SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(
            gameObject,
            new UpdateType[]
            {
                UpdateType.DUNGEON_KEY,
                UpdateType.GOLD,
                UpdateType.GEM
            },
            GetTittle(dungeonData),
            backCallback,
            UserResourcesLeftCornerType.None));

        // Instantiate TeamView
        Service.Get<rot.main.datamanager.SignalManager>().instantiateTeamViewSignal.Dispatch(new InstantiateTeamViewParameter(this.team_container, Service.Get<UserData>().dungeonTeamID, TeamViewType.SCENARIO, false));
        // These lookups run right after the dispatches, so they find the TeamView and
        // UserResourcesView only if the handlers have already created them under this popup; Show
        // uses both references.
        this.teamView = this.GetComponentInChildren<TeamView>();

        this.userResourcesView = this.GetComponentInChildren<rot.main.view.UserResourcesView>();
        this.wrapContent = this.GetComponentInChildren<SimpleWrapContent>();

        this.InitSwitchMate();

        //Init bg
        RotTextureTools.OnGetTextureSuccess onGetTextureSuccess = delegate (Texture texture)
        {
            this.bg.mainTexture = texture;
        };

        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_BATTLEMENU, onGetTextureSuccess);

        UIEventListener.Get(this.btn_start).onClick += this.GoToNode;
        UIEventListener.Get(this.btn_raid).onClick += this.Raid;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        Service.Get<UserData>().RemoveObserver(this);
    }

    protected override void onEnable()
    {
        base.onEnable();
        // Each enable dispatches the reward-popup check with WORLDMAP and the DUNGEON_BRIEFING
        // tutorial key.
        Service.Get<rot.main.datamanager.SignalManager>().checkRewardPopupAndDispatchTutorialSignal.Dispatch(SceneType.WORLDMAP, TutorialKey.DUNGEON_BRIEFING);
    }


    private void InitSwitchMate()
    {
        // Loads the SwitchMateTable prefab from Resources and adds one instance under wg_friend;
        // this happens once, in Awake.
        Object matchImage = Resources.Load("GUIPrefabs/SwitchMateTable");
        NGUITools.AddChild(this.wg_friend, (GameObject)matchImage);
    }

    public void Show()
    {
        NGUITools.SetActive(this.gameObject, true);

        // init teamView

        this.teamView.OnChangeTab(Service.Get<UserData>().dungeonTeamID);

        // Raid is offered only for an unlocked dungeon rated 3; see CheckEnableRaid.
        CheckEnableRaid();

        // show the dungeon key required
        this.KeyRequire();

        DungeonData dungeonData = Service.Get<DungeonData>();

        this.userResourcesView.UpdateTittle(GetTittle(dungeonData));

        this.lb_raidticket.text = Service.Get<UserData>().numOfRaidTickets.ToString();
    }

    private void KeyRequire()
    {
        DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
        ConstantConfig constantConfig = Service.Get<ConfigManager>().GetConstantConfig();

        // Any mode other than NORMAL uses eliteModeKeyRequired, and the label shows the cost as a
        // negative number, so 5 becomes "-5".
        int keyNumberToPlay = dungeon.mode == DungeonMode.NORMAL ? constantConfig.dungeonKeyRequired
            : constantConfig.eliteModeKeyRequired;
        Utils.ShowText(this.lb_key, ScriptableObjectData.textColorTools.scenarioKeyRequire, "-" + ((int)keyNumberToPlay).ToString());
    }

    private string GetTittle(DungeonData dungeonData)
    {
        // The title is the map name, a space, then the stage name, both taken from the current
        // dungeon.
        return Utils.GetMapName(dungeonData.CurrentDungeon.mapID) + " " + Utils.GetStageName(dungeonData.CurrentDungeon.id);
    }

    /* GoToNode
		 * Chi tiết chuyển sang node Battle
		 	Check số key hiện tại player đang có với số key yêu cần
		 		+ Số key hiện tại  >= số key cần [TRUE]:
			 		Gửi thông tin của dungeon Battle nào [truyền id Dungeon, id Switch Mate đã được chọn] lên cho server.
			 	+ Số key hiện tại  < số key cần [FALSE]:
			 		Hiển thị popup thông baó thiếu key.
		 * */
    private void GoToNode(GameObject obj)
    {
        // The checks run as nested callbacks: the inventory-slot check (with 1) runs first and on
        // success calls eventDelegate, which runs the enter-count check for the current dungeon,
        // and that check's success callback del finally calls CheckGoToNode.
        EventDelegate del = new EventDelegate(new EventDelegate.Callback(() =>
        {
            CheckGoToNode();
        }));

        EventDelegate eventDelegate = new EventDelegate(delegate ()
        {
            Service.Get<SignalManager>().validateDungeonEnterCountSignal.Dispatch(Service.Get<DungeonData>().CurrentDungeon.id, del);
        });

        Service.Get<SignalManager>().validateInventorySlotSignal.Dispatch(1, eventDelegate);
    }

    private void CheckGoToNode()
    {
        UserData userDatas = Service.Get<UserData>();
        DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
        ConstantConfig constantConfig = Service.Get<ConfigManager>().GetConstantConfig();

        int keyNumberToPlay = dungeon.mode == DungeonMode.NORMAL ? constantConfig.dungeonKeyRequired
            : constantConfig.eliteModeKeyRequired;
        // Keys are counted here, at the end of the validation chain, so the player's count at that
        // moment decides, not the count at Show time.
        if (userDatas.dungeonKeys >= keyNumberToPlay)
        {
            // dungeonInfo, switch mate Ids, teamOption
            SendScenarioBattleStartObject sendScenarioBattleStartObject = new SendScenarioBattleStartObject(Service.Get<DungeonData>().CurrentDungeon.id,
                Service.Get<SwitchMateDataManager>().GetCurrentSelectMate(),
                userDatas.dungeonTeamID);

            // The same start object goes to a different request signal for each mode; any mode
            // that is not NORMAL is sent as an elite start.
            if (dungeon.mode == DungeonMode.NORMAL)
            {
                Service.Get<SignalManager>().sendScenarioBattleStartSignal.Dispatch(sendScenarioBattleStartObject);
            }
            else // mode = elite
            {
                Service.Get<SignalManager>().sendScenarioEliteStartRequestSignal.Dispatch(sendScenarioBattleStartObject);
            }
        }
        else // not enough key
        {
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.DUNGEON_NOT_ENOUGH_KEY, LocalizationText.OK));
        }
    }

    private void CheckEnableRaid()
    {
        DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;

        bool enable = false;
        // A locked dungeon hides Raid without asking for the rating; an unlocked one needs a
        // rating of exactly 3.
        bool unlocked = Service.Get<WorldMapData>().IsScenarioUnlocked(dungeon.id);
        if (unlocked)
        {
            int rating = Service.Get<WorldMapData>().Rating(dungeon.id, Service.Get<ConfigManager>().GetDungeonConfig());
            enable = (3 == rating);
        }

        NGUITools.SetActive(this.btn_raid.gameObject, enable);
    }

    private void Raid(GameObject o)
    {
        // Raid also goes through the enter-count check, but not through the inventory-slot check
        // used when starting a battle; the ticket count is read inside the callback.
        Service.Get<SignalManager>().validateDungeonEnterCountSignal.Dispatch(Service.Get<DungeonData>().CurrentDungeon.id, new EventDelegate(delegate()
        {
            int num = Service.Get<UserData>().numOfRaidTickets;
            // With zero tickets the raid preparation popup is not opened, and an error popup is
            // shown instead.
            if (num > 0)
            {
                Service.Get<SignalManager>().showRaidPreparationPopupSignal.Dispatch();
            }
            else
            {
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.NOT_ENOUGH_RAID, LocalizationText.OK)); ;
            }
        }));
    }
}
