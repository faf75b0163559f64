using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.main.datamanager;

namespace rot.command
{
	// Goes to the world map through the loading screen.
	public class LoadSceneWorldMapCmd : Command
	{
		public override void Execute()
		{
			Service.Get<SignalManager>().openLoadingScreenSignal.Dispatch(SceneConstants.WORLD_MAP);
		}
	}
}
