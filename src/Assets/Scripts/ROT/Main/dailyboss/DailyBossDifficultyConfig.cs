// One daily boss difficulty: the player level that opens it.
public class DailyBossDifficultyConfig
{
	public int unlockLevel;
}
