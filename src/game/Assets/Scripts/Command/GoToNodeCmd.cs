using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command
{
	// After the loading screen opened for a battle scene (OpenLoadingScreenCmd keeps the scene's name and the loading
	// screen loads it): the world map's screen is left behind.
	public class GoToNodeCmd : Command
	{
		[Inject]
		public string sceneName { get; set; }

		public override void Execute()
		{
			GameLog.Log("go to node " + sceneName);
			Service.Get<SignalManager>().hideWorldMapSignal.Dispatch();
		}
	}
}
