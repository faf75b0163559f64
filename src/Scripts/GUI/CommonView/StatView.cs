/*
 * Shows one stat row as a title and a value. The bonus part is derived from the bonus value and
 * transfer type and drawn in the bonus color.
 */
using UnityEngine;
using rot.main.datamanager;

public class StatView : MonoBehaviour
{
	public UILabel tittle; 
	public UILabel value; 

	public void Show(string title, double value, double bonusValue = 0, StatTransferType type = StatTransferType.PLUS, string addtional = "")
	{
		tittle.text = title;
		float tranferValue = GetBonus((float) value, (float) bonusValue, type);
		this.value.text = TextValue((float) value, tranferValue) + addtional;
	}

	int Transfer(int value, int bonusValue, StatTransferType type)
	{
		switch (type) {
		case StatTransferType.PLUS:
			return value + bonusValue;
		case StatTransferType.MINUS:
			return value - bonusValue;
		case StatTransferType.MINUS_PERCENT:
			return (int) (value * (1 - (bonusValue / 100.0f)));
		case StatTransferType.PLUS_PERCENT:
			return (int) (value * (1 + (bonusValue / 100.0f)));			
		}
		return value;
	}

	/// <summary>
	/// Flat types return the bonus as is or negated. Percent types return that percent of the base:
	/// base 50 with 10 gives 5 for PLUS_PERCENT and -5 for MINUS_PERCENT.
	/// </summary>
	float GetBonus (float value, float bonusValue, StatTransferType type)
	{
		int bonus = 0;
		switch (type) {
		case StatTransferType.PLUS:
			return bonusValue;
		case StatTransferType.MINUS:
			return bonusValue * -1;
		case StatTransferType.MINUS_PERCENT:
			return (value * ((bonusValue / 100.0f))) * -1;
		case StatTransferType.PLUS_PERCENT:
			return (value * ((bonusValue / 100.0f)));
		}
		return bonus;
	}

	string TextValue(float value, float bonusValue)
	{		
		string colorBonus = ScriptableObjectData.textColorTools.bonusStatsColor.GetColor();
		string valueStr = value.ToString();
		if(bonusValue != 0){
			string sign = bonusValue > 0 ? "+" : "-";
			float absBonusValue = Mathf.Abs(bonusValue);
			string textPlus = valueStr + "([" + colorBonus + "]" + sign + absBonusValue.ToString() + "[-])";
			string textFull = "[" + colorBonus + "]" + (value + bonusValue).ToString() + "[-]";
			// A zero base shows only the colored sum, so 0 with +3 shows 3. Otherwise the base is
			// followed by the signed bonus in parentheses, as in 10(+2).
			if(value == 0)
				valueStr = textFull;
			else
				valueStr = textPlus;			
		}

		return valueStr;
	}

}
