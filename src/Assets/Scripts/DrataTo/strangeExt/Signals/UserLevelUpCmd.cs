using drataTo.Utils.Core;
using rot.net;
using strange.extensions.command.impl;

// The player reached a new level: the level-up is kept for its popup and reward (UserLevelUpData) and tracked.
public class UserLevelUpCmd : Command
{
	[Inject]
	public int level { get; set; }

	[Inject]
	public AnalyticsWrapper analytics { get; set; }

	public override void Execute()
	{
		Service.Get<UserLevelUpData>().CacheLevelUp(level - 1, level);
		analytics.trackLevelUp(level);
	}
}
