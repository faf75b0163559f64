/*
 * Plunder screen for an enemy mine that has been found. Awake builds the resource panel, hooks up
 * the buttons and loads the background through a callback. Show reads the first cave entry as the
 * plunder cave and its first mine as the enemy, then refreshes every label. The plunder button
 * checks keys, resets a CLONE team and opens the cave team formation popup. That popup's confirm
 * either starts the attack or resumes one already started, and its prepare button reopens this
 * popup.
 */
using UnityEngine;
using GalmeMexLibrary.Tweener;
using rot.dataManager.offlineMode;
using rot.main.datamanager;
using strange.extensions.command.impl;
using rot.main.command;
using drataTo.Utils.Core;
using rot.dataManager;
using rot.net.response.offline_mode;

public class MyMinePlunderPopup : BasePopup {

    public UILabel lb_name;
    public UILabel lb_level;
    public UILabel lb_plunderGold;
    public UILabel lb_plunderGem;
    public UILabel lb_bread;
    public UILabel lb_searchCost;
    public UILabel lb_breadRequire;

    public UITexture avatar;
    public GameObject wg_breadRequire;
    public GameObject btn_record;
    public GameObject btn_rule;
    public GameObject btn_search;
    public GameObject btn_plunder;
    public UITable table_member;
    public UITexture bg;

    /// <summary>
    /// One view per member row, found once in Init, including inactive ones.
    /// </summary>
    private MinePlunderMemberView[] minePlunderMemberViews;
    private GoldCavePlunder goldCavePlunder;
    private EnemyMineData enemyMineData;

    protected override void Awake() {
        base.Awake();
        Init();
        UIEventListener.Get(btn_plunder).onClick += Plunder;
        UIEventListener.Get(btn_record).onClick += Record;
        UIEventListener.Get(btn_search).onClick += ReSearch;
        UIEventListener.Get(btn_rule).onClick += Rule;

        // The background is assigned only inside this callback, whenever GetTexture invokes it.
        RotTextureTools.OnGetTextureSuccess onGetTextureSuccess = delegate (Texture texture) {
            bg.mainTexture = texture;
        };

       Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_MINING, onGetTextureSuccess);
    }

    private void Init()
    {
        minePlunderMemberViews = GetComponentsInChildren<MinePlunderMemberView>(true);
        // The back button on the resources panel closes this popup through BackPopup.
        EventDelegate onBackButtonClick = new EventDelegate(delegate() {
            BackPopup();
        });
        Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject, new UpdateType[] {UpdateType.GEM, UpdateType.GOLD }, Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.PLUNDER), onBackButtonClick));
    }

    protected override void onEnable()
    {
        base.onEnable();
        // Every enable, not only the first, dispatches the tutorial key for this screen.
        Service.Get<TutorialManager>().Dispatch(TutorialKey.MINE_SEARCHED_POPUP);
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
        OfflineModeDataManager offlineModeDataManager = Service.Get<OfflineModeDataManager>();
        // Assumes cave index 0 is a GoldCavePlunder whose mine 0 is an EnemyMineData. An as cast
        // gives null for any other type.
        goldCavePlunder = offlineModeDataManager.GetCaveInfo(0) as GoldCavePlunder;
        enemyMineData = goldCavePlunder.mines[0] as EnemyMineData;
        UpdateData();
    }

    private void UpdateData()
    {
        UpdateUser();
        UpdateMember();
        UpdateGoldPLunder();
        UpdateSearchCount();
        UpdateBread();
    }

    private void UpdateBread()
    {
        // Shows the current key count over entry 3 of the constant keyLimit array.
        lb_bread.text = Service.Get<UserData>().GetOfflineModeKey() + "/" + Service.Get<ConfigManager>().GetConstantConfig().keyLimit[3];
    }

    private void UpdateUser()
    {
        lb_name.text = enemyMineData.userDisplayName;
        lb_level.text = enemyMineData.userLevel.ToString();
        Utils.GetAvatar(enemyMineData.userAvatar, avatar);
    }

    private void UpdateMember()
    {

        // Row i shows mine i of the plunder cave. With 3 rows and 2 mines, rows 0 and 1 show and
        // row 2 hides. Reposition then closes the gaps.
        for (int i = 0; i < minePlunderMemberViews.Length; i++)
        {
            if (i < goldCavePlunder.mines.Count)
            {
                minePlunderMemberViews[i].Show(i);
            }
            else
            {
                minePlunderMemberViews[i].Hide();
            }
        }
        table_member.Reposition();
    }

    private void UpdateGoldPLunder()
    {
        lb_plunderGold.text = Utils.NumberFormat(goldCavePlunder.goldPlunder);
        lb_plunderGem.text = Utils.NumberFormat(goldCavePlunder.gemPlunder);
        // The gem row shows only when the cave offers more than zero gems.
        NGUITools.SetActive(lb_plunderGem.transform.parent.gameObject, goldCavePlunder.gemPlunder > 0);
    }

    private void UpdateSearchCount()
    {
        MiningData miningData = Service.Get<UserData>().miningData;
        // The cost is looked up in the mining config by how many searches the user has made.
        int searchCost = Service.Get<ConfigManager>().GetMiningConfig().GetSearchCost(miningData.searchCount);
        lb_searchCost.text = Utils.NumberFormat(searchCost);
        lb_breadRequire.text = Service.Get<ConfigManager>().GetConstantConfig().offlineModeAttackRequiredKey.ToString();
        // The key requirement hides once the attack has started, because Plunder lets a started
        // attack resume without keys.
        NGUITools.SetActive(wg_breadRequire.gameObject, !goldCavePlunder.isStartAttack);
    }

    private void Rule(GameObject o)
    {
        Service.Get<SignalManager>().showOfflineModeRulePopupSignal.Dispatch();
    }

    private void Record(GameObject o)
    {
        Service.Get<SignalManager>().showOfflineModeLogPopupSignal.Dispatch();
    }

    private void ReSearch(GameObject o)
    {
        Service.Get<SignalManager>().addNewGoldCavePlunderSignal.Dispatch();
    }

    private void Plunder(GameObject o)
    {
        // Example: with 2 keys and 3 required, isEnoughBread is false. The attack still proceeds
        // if isStartAttack is already true, so only a fresh attack needs keys.
        bool isEnoughBread = Service.Get<UserData>().GetOfflineModeKey() >= Service.Get<ConfigManager>().GetConstantConfig().offlineModeAttackRequiredKey;
        bool canResumeAttack = goldCavePlunder.isStartAttack;
        if (!isEnoughBread && !canResumeAttack)
        {
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.NOT_ENOUGH_BREAD, LocalizationText.OK));
            return;
        }
        EnablePlunder();
    }

    private void EnablePlunder()
    {
        UserTeam userTeam = Service.Get<UserTeam>();
        // The CLONE team is created if missing and emptied every time, so the attackers are picked
        // anew for each plunder.
        TeamData cloneTeamData = userTeam.GetTeamData(Purpose.CLONE);
        if (cloneTeamData == null) {
            cloneTeamData = new TeamData();
            userTeam.data.Add(Purpose.CLONE, cloneTeamData);
        }
        cloneTeamData.Reset();
        EventDelegate onConfirm = new EventDelegate(delegate() {
            // The confirm handler re-reads cave 0 at click time and refuses an empty team with
            // MINING_ERROR_1.
            if (userTeam.GetTeamData(Purpose.CLONE).GetTeamCount() > 0)
            {
                GoldCavePlunder tempGoldCavePlunder = Service.Get<OfflineModeDataManager>().GetCaveInfo(0) as GoldCavePlunder;
                // A new attack sends the session id to start it. An attack already started skips
                // that step and goes straight to the battle-start success signal.
                if (!tempGoldCavePlunder.isStartAttack)
                {
                    Service.Get<SignalManager>().sendMineStartAttackSignal.Dispatch(tempGoldCavePlunder.sessionID);
                }
                else
                {
                    Service.Get<SignalManager>().sendCaveBattleStartSuccessSgnal.Dispatch();
                }
            }
            else
            {
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.MINING_ERROR_1, LocalizationText.OK));
            }
        });
        // The prepare button reopens this plunder popup instead of starting a fight.
        EventDelegate onBackButtonClick = new EventDelegate(delegate () {
            Service.Get<SignalManager>().showMyMinePlunderPopupSignal.Dispatch();
        });

        ButtonDelegate prepareDelegate = new ButtonDelegate(Utils.FirstLetterToUpper(LocalizationText.PREPARE), onBackButtonClick);
        ButtonDelegate confirmDelegate = new ButtonDelegate(LocalizationText.FIGHT.ToUpper(), onConfirm);

        // Attack formation for the CLONE team, with GetHeroInCaveRule given false. The defense
        // formation in MyMineProducedView passes true.
        ShowTeamFormationParameter parameter = new ShowTeamFormationParameter(
            Purpose.CLONE,
            TeamFormationType.MINING_ATTACK,
            new GetHeroInCaveRule(Purpose.CLONE, false),
            false,
            prepareDelegate,
            confirmDelegate
            );
        Service.Get<SignalManager>().showCaveTeamFormationPopupSignal.Dispatch(parameter);
    }
}
