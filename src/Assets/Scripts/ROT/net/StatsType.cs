namespace rot.net {
	public enum StatsType {
		/// <summary>
		/// Because undefined is -1, default(StatsType) is atkPwValue at 0. Every member has an
		/// explicit number, so reordering lines keeps values, and 30 is the highest in use.
		/// </summary>
		undefined = -1,
		atkPwValue = 0, // Attack power value/ATK
		atkPwPercent = 1, // Attack power percentage/ATK
		defValue = 2, // Defense value/DEF
		defPercent = 3, // Defense percentage/DEF
		hpValue = 4, // Life Point values
		hpPercent = 5, // Life Point percentage
		skillPw = 6, // Skill power
		atkSpd = 7, // Attack speed
		critChance = 8, // Critical chance
		critdmg = 9, // Critical hit damage
		ignoreDef = 10, // Ignore DEF
		ccRes = 11, // Anti CC
		resFire = 12, // Fire Element Resist
		resFreeze = 13, // Frozen Element Resist
		resPoison = 14, // Poison Element Resist
		resShock = 15, // Shock Element Resist
		dodgeChance = 16, // Dodge
		resMelee = 17, // Melee Resist
		resRanged = 18, // Ranged Resist
		addBufftime = 19, // Buff duration value
		addSumtime = 20, // Summons duration value
		decSkillCd = 21, // Cooldown time reduce
		moveSpd = 22, // Move speed
		addeffectrate = 23,
		stun = 24,
		as_slow = 25, // Attack speed slow
		ms_slow = 26, // Move speed slow
		dmg_reflect = 27,
		cc_reflect = 28,
		spell_vamp = 29,
		life_steal = 30,
	}
}
