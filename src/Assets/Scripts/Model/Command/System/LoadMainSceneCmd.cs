using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.main.datamanager;

namespace rot.command
{
	// Goes to the main screen through the loading screen.
	public class LoadMainSceneCmd : Command
	{
		public override void Execute()
		{
			Service.Get<SignalManager>().openLoadingScreenSignal.Dispatch("MainScene");
		}
	}
}
