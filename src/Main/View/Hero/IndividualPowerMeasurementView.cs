/*
 * Shows a hero's power rating, an AP value computed from its total abilities and its abilities
 * with enchant, rounded up to a whole number.
 */
using UnityEngine;

public class IndividualPowerMeasurementView : MonoBehaviour {

	public UILabel powerMeasurementLabel;

	public void UpdatePowerMeasurement(HeroData heroData)
	{
		EntityAbilities totalAbilities = heroData.GeTotalAbilities();
		EntityAbilities abilities = heroData.GetAbilitiesWithEnchant();
		float ap = rot.utils.Tools.CalculateMemberAPvalue (totalAbilities, abilities, null, -1, -1);

		powerMeasurementLabel.text = Mathf.CeilToInt(ap).ToString ();
	}

}
