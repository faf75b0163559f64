using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.main.datamanager;

namespace rot.command
{
	// Goes to the crusade map through the loading screen.
	public class LoadSceneCrusadeMapCmd : Command
	{
		public override void Execute()
		{
			Service.Get<SignalManager>().openLoadingScreenSignal.Dispatch("CrusadeMap");
		}
	}
}
