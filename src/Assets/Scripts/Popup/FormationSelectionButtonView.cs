/*
 * A button for one formation in the selection list. Show binds a FormationInfo and draws it.
 * UpdateData sets the label to the formation name with its enhance level, and uses yellow text and
 * the active sprite when this is the shown team's current formation. Clicking a button that is not
 * selected changes the team's formation. Clicking the selected button does nothing.
 */
using drataTo.Utils.Core;
using drataTo.Service.DataManager;
using drataTo.Utils.Core.DesignPattern.servicelocator;
using rot.main.datamanager;
using rot.net.model.send;
using rot.sharelib.dataManager.user;
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.config;
using rot.dataManager;
using rot.net;

public class FormationSelectionButtonView : View {

	public UISprite sp;
	public UILabel name;
	public Color color;
	/// <summary>
	/// Set by Show; UpdateData, Select and IsSelectFormation all read it, so Show must run before
	/// the button can be clicked or refreshed.
	/// </summary>
	private FormationInfo formationInfo;
	
	private void Awake () {
		UIEventListener.Get (gameObject).onClick += Select;
	}
	
	public void Show(FormationInfo formationInfo) {
		NGUITools.SetActive (gameObject, true);
		this.formationInfo = formationInfo;
		UpdateData ();
	}

	public void UpdateData() {
		var isSelect = IsSelectFormation ();
		var formation = FormationTools.GetFormation (Service.Get<UserData>().formationData.formations, formationInfo.ID);
		name.text = Utils.GetFormationName(formationInfo.ID) + " " + LocalizationText.LV + "." + formation.enhanceLevel;
		name.color = isSelect ? Color.yellow : color;
		sp.spriteName = isSelect ? "button_active" : "button_deactive";
	}
	
	public void Hide() {
		NGUITools.SetActive(gameObject, false);
	}

	private void Select(GameObject o) {
		var isSelect = IsSelectFormation ();
		if (!isSelect) {
			var teamWithFormationParameter = Service.Get<GameStaticData>().showTeamFormationParameter;
			// For the clone team the formation is changed locally through UserTeam, without
			// sending a change request.
			if (teamWithFormationParameter.teamID == Purpose.CLONE) {
				Service.Get<UserTeam> ().ChangeTeamFormation(teamWithFormationParameter.teamID, formationInfo.ID);
			} else {
				// Other teams send a change request; the mediator redraws every button once
				// OnChangeTeamFormationIdSuccess fires.
				Service.Get<SignalManager>().sendChangeTeamFormationIdSignal.Dispatch(new SendChangeFormation(formationInfo.ID, teamWithFormationParameter.teamID));
			}
		}
	}

	private bool IsSelectFormation() {
		var teamWithFormationParameter = Service.Get<GameStaticData>().showTeamFormationParameter;
		var teamData = Service.Get<UserTeam> ().GetTeamData (teamWithFormationParameter.teamID);
		// Runs on every UpdateData and every click, so this log line appears each time.
		DLog.Log("show: " + teamWithFormationParameter.teamID + " " + formationInfo.ID+ "  " + teamData.formationID);
		return formationInfo.ID == teamData.formationID;
	}
}
