using strange.extensions.command.impl;

// A battle starts with nothing gathered: a fresh TemporaryCollectedRewardData takes the place of the last one.
public class InitTemporaryCollectedRewardCmd : Command
{
	public override void Execute()
	{
		new TemporaryCollectedRewardData();
	}
}
