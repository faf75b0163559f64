/*
 * Sets the text of the formation enhance button's label. UpdateData reads the team from
 * GameStaticData.showTeamFormationParameter, finds its formation, and compares the next enhance
 * level's required user level with the player's level.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;

public class CheckFormationEnhanceBtn :  MonoBehaviour
{
	public UILabel lb;

	public void UpdateData()
	{
		ShowTeamFormationParameter param = Service.Get<GameStaticData> ().showTeamFormationParameter;
		TeamData teamData = Service.Get<UserTeam> ().GetTeamData (param.teamID);
		Formation formation = FormationTools.GetFormation (Service.Get<UserData> ().formationData.formations, teamData.formationID);
		
		string content = string.Empty;
		// At or above maxFormationEnhanceLv, the requirements lookup is skipped and the max text
		// is shown, with the pivot left unchanged. Otherwise level 3 checks the requirements for
		// level 4. A user at level 20 against a required 25 gets two left-pivoted lines; at 25 or
		// higher, centred can-enhance text appears.
		if (formation.enhanceLevel < Service.Get<ConfigManager> ().GetConstantConfig ().maxFormationEnhanceLv) {
			FormationEnhanceRequirements enhanceRequirements = Service.Get<ConfigManager> ().GetArenaTeamFormationConfig ().GetEnhanceRequirements (formation.enhanceLevel + 1);
			int userLevel = Service.Get<UserData> ().GetLevel ();
			int priceLevel = enhanceRequirements.level;


			if (userLevel >= priceLevel) {
				content = LocalizationText.CAN_BE_ENHANCE;
				lb.pivot = UIWidget.Pivot.Center;
			} else
			{
				string required = LocalizationText.REQUIRED +":  "+ LocalizationText.LV + "." + priceLevel;
				string current = LocalizationText.CURRENT +":  "+LocalizationText.LV + "." + userLevel;

				content = required + "\n" + current;
				lb.pivot = UIWidget.Pivot.Left;
			}
		} else {
			content = LocalizationText.MAX_ENHANCE_LEVEL;
		}

		lb.text = content;
	}
	
}
