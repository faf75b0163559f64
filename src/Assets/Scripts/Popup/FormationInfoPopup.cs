/*
 * Popup that describes the formation of the team selected in
 * GameStaticData.showTeamFormationParameter: team power, per-cell buffs, description, hero cards,
 * formation buttons, the enhance button and its cost. Awake caches the child views and registers
 * this popup as a UserTeam observer for three update types. It also requests a gold and gem
 * resource panel whose close action hides the popup, and starts loading the background texture.
 * Show activates the popup and fills every part. UpdateObserver refreshes everything except the
 * hero cards, and only while the popup is active. OnDestroy removes the observer.
 */
using UnityEngine;
using System;
using drataTo.Service.DataManager;
using drataTo.Utils.Core;
using drataTo.Utils.Core.DesignPattern.servicelocator;
using drataTo.Utils.Core.DesignPattern.command;
using drataTo.Utils.Core.DesignPattern.observer;
using rot.main;
using rot.main.datamanager;
using rot.config;
using rot.net;
using rot.net.model;
using rot.sharelib.dataManager.user;
using rot.sharelib.dataManager.userData;
using rot.dataManager;

public class FormationInfoPopup : BasePopup , Observer<UserTeam>
{	
	public UILabel lb_power;
	public UILabel lb_desc;
	public UISprite cell;
	public UITexture bg;
	public CheckFormationEnhanceBtn checkFormationEnhanceBtn;
	public FormationEnhanceCostView formationEnhanceCostView;
	private FormationCellBuffView[] cellBuffViews;
	private FormationCardWithOutName[] cards;
	private FormationTableView tableView;
	/// <summary>
	/// Reused on every refresh; UpdatePower passes it the current team each time before the power
	/// is computed.
	/// </summary>
	private TeamWithFormationBuffDataManager teamWithFormationBuffDataManager = new TeamWithFormationBuffDataManager();

	protected override void Awake ()
	{
		base.Awake ();
		cellBuffViews = cell.gameObject.GetComponentsInChildren<FormationCellBuffView> (true);
		tableView = GetComponentInChildren<FormationTableView> ();
		cards = gameObject.GetComponentsInChildren<FormationCardWithOutName> (true);
		EventDelegate hideAction = new EventDelegate(
			() => {
				NGUITools.SetActive (gameObject, false);
			}
		);
		// Observers are keyed by the hash code of each UpdateType, and UpdateObserver compares
		// against the same hash.
		Service.Get<UserTeam> ().AddObserver (this, UpdateType.TEAM_DATA.GetHashCode ());
		Service.Get<UserTeam> ().AddObserver (this, UpdateType.CHANGE_TEAM_FORMATION.GetHashCode ());
		Service.Get<UserTeam> ().AddObserver (this, UpdateType.ENHANCE_TEAM_FORMATION.GetHashCode ());
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch (new InstantiateUserResourcesPanelParameter (
			gameObject, 
			new UpdateType[]{ UpdateType.GOLD, UpdateType.GEM }, 
			Utils.ShowText (LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.FORMATION),
			hideAction,
			UserResourcesLeftCornerType.None));
		// The texture arrives through a callback, so the background may appear after Awake
		// returns.
		RotTextureTools.OnGetTextureSuccess ontextureload = (Texture texture) => {
			bg.mainTexture = texture;
		};
		Service.Get<RotTextureTools> ().GetTexture(RotTextureTools.BG_BATTLEMENU, ontextureload);
	}
	
	protected override void OnDestroy ()
	{
		base.OnDestroy ();
		Service.Get<UserTeam> ().RemoveObserver (this);
	}

	protected override void onEnable ()
	{
		base.onEnable ();
		Service.Get<TutorialManager>().Dispatch(TutorialKey.FORMATION_INFO_POPUP);
	}
	
	public void Show() {
		NGUITools.SetActive (gameObject, true);
		UpdateHero ();
		UpdateData ();
		checkFormationEnhanceBtn.UpdateData ();
		formationEnhanceCostView.UpdateData ();
	}

	public void UpdateData() {
		UpdatePower ();
		UpdateCell ();
		UpdateDesc ();
		tableView.InitFormationBtn ();
	}

	private void UpdateDesc() {
		var teamWithFormationParameter = Service.Get<GameStaticData>().showTeamFormationParameter;
		var teamData = Service.Get<UserTeam> ().GetTeamData (teamWithFormationParameter.teamID);
		var format = "{0}\n\n[FDEF77]{1}";
		lb_desc.text = string.Format(format, Utils.FirstLetterToUpper(LocalizationText.DESCRIPTION.ToLower()),
			Utils.GetFormationDescription(teamData.formationID));
	}

	private void UpdatePower() {
		var teamWithFormationParameter = Service.Get<GameStaticData>().showTeamFormationParameter;
		var teamData = Service.Get<UserTeam> ().GetTeamData (teamWithFormationParameter.teamID);
		var heroDatas = teamData.GetHeroData ();
		var listSlotHaveHero = teamData.GetListSlotHaveHero ();
		// Passes the heroes, the filled slots, the formation ID and the user's enhance level for
		// that formation, so GetTeamPower is computed from the team under this formation and
		// enhance level.
		teamWithFormationBuffDataManager.ChangeTeam (heroDatas, listSlotHaveHero, teamData.formationID, FormationTools.GetCurrentUserFormationEnhanceLv(teamData.formationID));
		lb_power.text = Utils.FirstLetterToUpper(LocalizationText.POWER.ToLower()) + ": " + Utils.GetTeamPower (teamWithFormationBuffDataManager).ToString ();
	}

	private void UpdateCell() {
		FormationTools.UpdateBuff (367.125f, 329.375f, cellBuffViews);
	}
	
	private void UpdateHero() {
		var teamWithFormationParameter = Service.Get<GameStaticData>().showTeamFormationParameter;
		var userTeam = Service.Get<UserTeam>();
		var userCollectData = Service.Get<UserCollectData>();
		// Card index i stands for slot i. A locked slot shows the lock even if a hero is assigned;
		// otherwise -1 means the slot has no hero.
		for(int i = 0; i < cards.Length; i++) {
			var heroCollectID = userTeam.GetHeroCollectIdInSlot(teamWithFormationParameter.teamID, i);
			var isLockSlot = Service.Get<UserData>().IsLock(i);
			if(isLockSlot) cards[i].Lock();
			else if(heroCollectID == -1) {
				cards[i].ShowEmpty();
			} else {
				//Hero data
				cards[i].Show(userCollectData.GetHeroCollectData(heroCollectID));
			}
		}
	}

	#region OBSERVER

	public void UpdateObserver (UserTeam subcriber, int type){
		// Notifications are ignored while the popup is inactive, which is why Show rebuilds
		// everything when it reopens.
		if (NGUITools.GetActive (gameObject))
		{
			var action = new Action(() => {
				
				UpdateData();
				checkFormationEnhanceBtn.UpdateData ();
				formationEnhanceCostView.UpdateData ();
			});
			// TEAM_DATA refreshes are queued in NotifyObserverQueue under their type. Formation
			// change and enhance updates refresh immediately.
			if(type == UpdateType.TEAM_DATA.GetHashCode()) {
				Service.Get<NotifyObserverQueue>().AddQueue(type, action);
			} else {
				action.Invoke();
			}
		}
	}
	#endregion
}
