/*
 * Six difficulty steps, ONE through SIX, with underlying values 0 to 5.
 */
namespace rot.main.dailyboss {
	public enum DailyBossDifficulty
	{
		ONE,
		TWO,
		THREE,
		FOUR,
		FIVE,
		SIX
	}
}
