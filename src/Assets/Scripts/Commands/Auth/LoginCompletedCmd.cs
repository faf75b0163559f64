using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// After a completed login the game goes on: to the main screen for a player who has done the basic tutorial, else to
// the tutorial dungeon.
public class LoginCompletedCmd : Command
{
	public override void Execute()
	{
		if (Service.Get<TutorialManager>().IsCompleteBasicTut())
		{
			Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
		}
		else
		{
			Service.Get<SignalManager>().loadTutorialDungeonSignal.Dispatch();
		}
	}
}
