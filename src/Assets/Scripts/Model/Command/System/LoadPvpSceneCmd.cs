using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.main.datamanager;

namespace rot.command
{
	// Goes to the arena battle through the loading screen.
	public class LoadPvpSceneCmd : Command
	{
		public override void Execute()
		{
			Service.Get<SignalManager>().openLoadingScreenSignal.Dispatch(SceneConstants.BATTLE);
		}
	}
}
