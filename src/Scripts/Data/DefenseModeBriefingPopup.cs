/*
 * Briefing popup shown before a defense-mode battle. Awake builds the child widgets: a switch-mate
 * table with selection turned off, a gold and gem resources panel, and a team view keyed to the
 * current difficulty's purpose. Awake also subscribes to the defense-session update so the chance
 * labels refresh, and OnDestroy removes that subscription. Pressing start first goes through
 * inventory-slot validation, then either requests the battle or, when no chances are left, offers
 * to buy one or explains why none can be bought.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main;
using rot.main.datamanager;
using rot.main.defense;
using rot.main.model;
using rot.net;
using rot.net.model.send;
using UnityEngine;

public class DefenseModeBriefingPopup : BasePopup, Observer<UserData>
{
    public UITexture bg;
    public GameObject wg_friend;
    public GameObject team_container;
    public GameObject btn_start;
    public UILabel lb_available;
    public UILabel lb_titleChance;

    TeamView teamView;

    protected override void Awake()
    {
        base.Awake();
        InitSwitchMate();
        EventDelegate.Callback func = () =>
        {
            BackPopup();
        };
        var resourcesPanelParam = new InstantiateUserResourcesPanelParameter(gameObject,
                new UpdateType[] { UpdateType.GOLD, UpdateType.GEM },
                GetResourcesPanelTittle(),
                new EventDelegate(func),
                UserResourcesLeftCornerType.None);
        Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(resourcesPanelParam);
        InstantiateTeamViewParameter parameter = new InstantiateTeamViewParameter(team_container, GetPurposeWithMode(), TeamViewType.DEFENSE_MODE,false);
        Service.Get<SignalManager>().instantiateTeamViewSignal.Dispatch(parameter);
        // Show calls teamView.OnChangeTab, so the team view requested by the signal above must
        // already be a child of this popup when this lookup runs.
        teamView = GetComponentInChildren<TeamView>();

        RotTextureTools.OnGetTextureSuccess onGetTextureSuccess = (UnityEngine.Texture texture) =>
        {
            bg.mainTexture = texture;
        };
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_BATTLEMENU, onGetTextureSuccess);

        UIEventListener.Get(btn_start).onClick += ClickStart;
        // The update type's hash code is the observer key; UpdateObserver ignores the type and
        // always refreshes the chance labels.
        Service.Get<UserData>().AddObserver(this, UpdateType.DEFENSE_SESSION.GetHashCode());
    }

	protected override void OnDestroy() {
		base.OnDestroy();
		Service.Get<UserData>().RemoveObserver(this);
	}

	private string GetResourcesPanelTittle()
    {
        DefenseModeDataManager manager = Service.Get<DefenseModeDataManager>();
        DefenseModeDifficultyConfig config = manager.GetDefenseModeDifficultyConfig(manager.CurrentDifficulty);
        // Only the shared localized title is returned; the difficulty config is fetched but not
        // used for the text.
        return LocalizationText.DEFENSEMODE_TITTLE;
    }

    private Purpose GetPurposeWithMode()
    {
        return Utils.GetDefenseModePurpose(Service.Get<DefenseModeDataManager>().CurrentDifficulty);
    }

	private void InitSwitchMate () {
		GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/SwitchMateTable");
		GameObject go = NGUITools.AddChild(wg_friend, prefab); 
		SwitchMateTable switchMateTable = go.GetComponentInChildren<SwitchMateTable>();
        // Mates cannot be changed from the briefing screen.
        switchMateTable.SetCanSelectMate(false);
	}

	public void Show()
    {
        NGUITools.SetActive(gameObject, true);
        // The tab is switched to the current difficulty's purpose each time the popup opens,
        // because the difficulty may have changed since Awake built the team view.
        teamView.OnChangeTab(GetPurposeWithMode());
        UpdateChance();
    }

    public void ClickStart(GameObject o)
    {
        // GoToDungeon runs only through the callback handed to the inventory-slot validation
        // signal, with 1 passed as its first argument.
        Service.Get<SignalManager>().validateInventorySlotSignal.Dispatch(1, new EventDelegate( () => 
        {
            GoToDungeon();
        })) ;
    }

    private void GoToDungeon()
    {
        DefenseModeDataManager dataManager = Service.Get<DefenseModeDataManager>();
        if (IsEnoughChance())
        {
            int dungeonId = dataManager.GetDungeonId(dataManager.CurrentDifficulty);
            // The purpose enum is sent as its integer value together with the dungeon id of the
            // current difficulty.
            SendDefenseModeStartBattle realSend = new SendDefenseModeStartBattle(dungeonId, (int)GetPurposeWithMode());
            Service.Get<SignalManager>().sendDefenseModeStartBattleSignal.Dispatch(realSend);
        }
        else
        {
            string content = LocalizationText.DEFENSEMODE_NOT_ENOUGH_CHANCE_DUNGEON;
            EventDelegate buyMoreChanceCallback = new EventDelegate();
            bool isBuyMoreChanceAdd = true;
            // The price entry is looked up for the next purchase; for example, after 2 purchases
            // the price for purchase 3 is used.
            var itemIncrementalPriceData = dataManager.GetItemIncrementalPriceData(dataManager.GetTimesBuySession() + 1);
			
			// With 2 purchases out of a maximum of 3 a purchase is still offered, but with 3 of 3
			// the message depends on the VIP level.
			if (dataManager.GetTimesBuySession () < dataManager.GetMaxTimesBuySession ()) {
				//Dialog: Buy more chance
				if (itemIncrementalPriceData != null) {
					content = string.Format (LocalizationText.DEFENSEMODE_BUY_MORE_CHANCE, itemIncrementalPriceData.gem + "icon_gem");
					buyMoreChanceCallback = new EventDelegate (
						() => {
						SendBuyItem realSend = new SendBuyItem(ShopData.DEFENSE_MODE_BUY_PLAY_CHANCE, string.Empty);
						Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(realSend);
					});
					Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty, content, null, buyMoreChanceCallback, LocalizationText.CANCEL_UPCASE, LocalizationText.OK_UPCASE));
				}
				// In the purchase branch the confirm popup is the only dialog, so the error popup
				// below is skipped; if no price entry is found, no dialog is shown.
				isBuyMoreChanceAdd = false;
			} else if (!VipTools.IsMaxVipLevel(Service.Get<UserData>().GetVipLevel()))
            {
                //Dialog: Increase Vip and Buy more Chance
                content = LocalizationText.DEFENSEMODE_BUY_MORE_CHANCE_MAX_CHANCE_INCREASE_VIP;
            }
            else
			{
				//Dialog: Reached max dungeonMode Chance
				content = LocalizationText.DUNGEON_REACHED_MAX;
            }

            if (isBuyMoreChanceAdd)
            {
                // In the VIP and maximum branches buyMoreChanceCallback is still the empty
                // delegate created above, so OK only closes the popup.
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(content, LocalizationText.OK, buyMoreChanceCallback));
            }

        }
    }

	public bool IsEnoughChance () {
		int chanceCount = Service.Get<DefenseModeDataManager>().GetAvaiable();
		return chanceCount > 0;
	}
	private void UpdateChance() {
		string currentText = string.Empty;
		string amountText = string.Empty;
		// The data manager fills both strings through ref; the amount goes to the available label
		// and the other text to the title label.
		Service.Get<DefenseModeDataManager>().GetBuyMorChanceText(ref currentText, ref amountText);
		lb_available.text = amountText;
		lb_titleChance.text = currentText;
	}
	public void UpdateObserver(UserData subcriber , int type) {
		UpdateChance ();
	}
}
