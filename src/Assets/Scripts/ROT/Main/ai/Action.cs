/*
 * Declares the AI action name enum with numbered gaps, string keys for action properties, and a
 * buff execution stage enum. ATTACK through CASTSKILL_3 run 0 to 8, COMBO_BERSERK restarts at 12
 * and runs up to IMMUNITY at 18, and CASTSKILL_4 restarts at 20 and runs up to NORMAL at 26.
 */
using rot.main.components;
using rot.main.sort;
using rot.net;
using rot.tools.Chronos;
using UnityEngine;

namespace rot.main.ai {
	[System.Serializable]
	public enum ActionName {
		ATTACK = 0, FORWARD, BACKWARD, TAUNT, COMBO, VULNERABLE, CASTSKILL_1, CASTSKILL_2, CASTSKILL_3,
		COMBO_BERSERK = 12, ATTACK_BERSERK, RAGE, BERSERK, FURY, FORTIFY, IMMUNITY,
		CASTSKILL_4 = 20, CASTSKILL_5, CASTSKILL_6, CASTSKILL_7, CASTSKILL_8, CASTSKILL_9, NORMAL
		
		//note: casting skill index start after normal ai (vulnerable)
	}
	
	public static class ActionPropertyName {
		public const string BASIC_POINT = "Basic point";
		public const string DELAY_BEFORE_ACTION = "Delay Before Action";
		public const string DEDUCT_POINT_OVER_TIME = "Deduct Point OverTime";
		public const string COOLDOWN = "Cooldown";
		public const string INTERUPT_HP = "Interupt Hp";
	}
	public enum ActionStateExcuteBuff
	{
		AWAKE,
		EXCUTE,
		EXIT
	}
}
