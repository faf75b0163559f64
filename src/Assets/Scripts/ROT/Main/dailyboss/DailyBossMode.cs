/*
 * Three daily boss modes, numbered 0 to 2 by declaration order.
 */
namespace rot.main.dailyboss {
	public enum DailyBossMode
	{
		GUARDIAN,
		MARKSMAN,
		BEAUTY
	}
}
