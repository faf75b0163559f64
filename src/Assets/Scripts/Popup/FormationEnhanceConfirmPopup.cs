/*
 * Confirmation popup for raising the shown team's formation by one enhance level. Show activates
 * it, then UpdateCell places the cell markers from the formation config and UpdateStat fills the
 * labels with the next level's bonuses and gold cost. Both methods find the team through
 * GameStaticData.showTeamFormationParameter. Cancel only hides the popup. Enhance hides it and
 * dispatches sendPvpEnhanceFormationSignal with the team's formation ID. Enabling the popup also
 * dispatches the formation-enhance tutorial key.
 */
using UnityEngine;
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

public class FormationEnhanceConfirmPopup : BasePopup {

	/// <summary>
	/// Distance in local units between neighbouring cells; the same value is used for both axes of
	/// the five-column grid.
	/// </summary>
	private const float DELTA = 17.34f;

	public UILabel lb_name;
	public UILabel lb_enhanceLv;
	public UILabel lb_attack;
	public UILabel lb_def;
	public UILabel lb_cost;
	public UILabel lb_note;
	public GameObject cell;
	public GameObject btn_enhance;
	public GameObject btn_cancel;

	protected override void Awake () {
		base.Awake();
		UIEventListener.Get(btn_cancel).onClick += Cancel;
		UIEventListener.Get(btn_enhance).onClick += Enhance;
	}

	protected override void onEnable ()
	{
		base.onEnable ();
		Service.Get<TutorialManager>().Dispatch(TutorialKey.FORMATION_ENHANCE_POPUP);
	}
	
	public void Show() {
		NGUITools.SetActive (gameObject, true);
		UpdateCell ();
		UpdateStat ();
	}

	private void UpdateCell() {
		var configFormation = Service.Get<ConfigManager> ().GetArenaTeamFormationConfig ();
		var teamWithFormationParameter = Service.Get<GameStaticData>().showTeamFormationParameter;
		var teamData = Service.Get<UserTeam> ().GetTeamData (teamWithFormationParameter.teamID);
		var formation = configFormation.GetArenaTeamFormation (teamData.formationID);
		var cells = formation.cells;
		// Child i of cell is placed from cells[i], so cells must have at least as many entries as
		// cell has children.
		for (var i = 0; i < cell.transform.childCount; i++) {
			// Cell numbers are 1-based on a five-column grid. For example, cell 7 gives slot 6, x
			// = 1 and y = 1, so the marker sits at (DELTA, -DELTA), one step right and one step
			// down.
			var slot = cells[i] - 1;
			var x = slot % 5;
			var y = slot / 5;
			var c = cell.transform.GetChild(i);
			c.transform.localPosition = new Vector3(x * DELTA, -y * DELTA);
		}
	}

	private void UpdateStat() {
		var configFormation = Service.Get<ConfigManager> ().GetArenaTeamFormationConfig ();
		var teamWithFormationParameter = Service.Get<GameStaticData>().showTeamFormationParameter;
		var teamData = Service.Get<UserTeam> ().GetTeamData (teamWithFormationParameter.teamID);
		var formation = FormationTools.GetFormation (Service.Get<UserData>().formationData.formations, teamData.formationID);
		// Both lookups use enhanceLevel + 1, so the popup shows the bonuses and gold for the level
		// being bought, not the current level.
		var enhanceInfo = configFormation.GetEnhanceRequirements(formation.enhanceLevel + 1);
		var currentEnhanceStats = configFormation.GetEnhanceStats (teamData.formationID, formation.enhanceLevel + 1);
		lb_def.text = string.Format(LocalizationText.FORMATION_ENHANCE_CONFIRM_DEFENSE, currentEnhanceStats.defBonus);
		lb_attack.text = string.Format(LocalizationText.FORMATION_ENHANCE_CONFIRM_ATTACK, currentEnhanceStats.atkBonus);
		// Shows the move from the current level to the next, for example 2 to 3.
		lb_enhanceLv.text = string.Format (LocalizationText.FORMATION_ENHANCE_CONFIRM_LEVEL, formation.enhanceLevel, formation.enhanceLevel + 1);
		lb_name.text = string.Format (LocalizationText.FORMATION_ENHANCE_CONFIRM_NAME, Utils.GetFormationName (teamData.formationID));
		lb_cost.text = Utils.NumberFormat (enhanceInfo.gold);
		lb_note.text = LocalizationText.FORMATION_ENHANCE_CONFIRM_NOTE;
	}

	private void Cancel(GameObject o) {
	  	Hide ();
	}

	private void Enhance(GameObject o) {
		Hide ();
		var teamWithFormationParameter = Service.Get<GameStaticData>().showTeamFormationParameter;
		var teamData = Service.Get<UserTeam> ().GetTeamData (teamWithFormationParameter.teamID);
		// The request is sent after Hide, so the popup is already closed when the enhance signal
		// goes out.
		Service.Get<SignalManager>().sendPvpEnhanceFormationSignal.Dispatch(teamData.formationID);
	}
}
