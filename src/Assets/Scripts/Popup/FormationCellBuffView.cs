/*
 * Shows one formation slot's attack and defence bonus as whole percentages, puts '+' in front of
 * positive values, and picks the buff or debuff text style by sign.
 */
using UnityEngine;
using rot.config;
using rot.net;
using drataTo.Utils.Core;
using drataTo.Utils.Core.DesignPattern.servicelocator;

public class FormationCellBuffView : MonoBehaviour {

	public UILabel slot;
	public UILabel lb_atk;
	public UILabel lb_def;

	public void Show(int slot, double atk, double def) {
		var charAtk = (atk > 0) ? "+" : string.Empty;
		var charDef = (def > 0) ? "+" : string.Empty;
		this.slot.text = slot.ToString ();
		// The cast truncates toward zero, so 12.7 shows "+12%" and -3.9 shows "-3%". Zero gets no
		// '+' but still uses the buff style, because GetFormationData tests >= 0.
		lb_atk.text = charAtk+(int)atk + "%";
		lb_def.text = charDef+(int)def  + "%";
		Utils.ShowText (lb_atk, GetFormationData (atk), lb_atk.text);
		Utils.ShowText (lb_def, GetFormationData (def), lb_def.text);
	}

	private TextFormatData GetFormationData(double value) {
		return value >= 0 ? ScriptableObjectData.textColorTools.formationBuff : ScriptableObjectData.textColorTools.formationDeBuff;
	}
}
