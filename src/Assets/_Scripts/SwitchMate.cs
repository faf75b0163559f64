using System;

// A friend's (or a guild member's hired) hero that can join a battle as the team's mate: the hero, its owner's
// name, and when it last served (server time in milliseconds, 0 = never). A mate rests a day after serving.
public class SwitchMate : WrapContentData
{
	public const long COOLDOWN_IN_SECONDS = 24 * 60 * 60;

	public string mateId;
	public string mateName;
	public int configHeroId;
	public int heroLevel;
	public int heroUpgradeLevel;
	public long lastUse;

	public SwitchMate()
	{
	}

	// Seconds until the mate can serve again.
	public long GetCoolDown()
	{
		if (lastUse <= 0)
		{
			return 0;
		}
		long left = lastUse / 1000 + COOLDOWN_IN_SECONDS - RotTime.GetCurrentTimeInSeconds();
		return Math.Max(0, left);
	}

	public bool usable()
	{
		return GetCoolDown() <= 0;
	}
}
