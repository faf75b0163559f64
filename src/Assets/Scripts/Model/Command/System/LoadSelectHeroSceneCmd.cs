using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.main.datamanager;

namespace rot.command
{
	// Goes to the first hero choice of a new player through the loading screen.
	public class LoadSelectHeroSceneCmd : Command
	{
		public override void Execute()
		{
			Service.Get<SignalManager>().openLoadingScreenSignal.Dispatch("SelectHeroScene");
		}
	}
}
