using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.main.datamanager;

namespace rot.command
{
	// Goes to the sign-in screen (after a lost connection, or logging out) through the loading screen.
	public class LoadSignInSceneCmd : Command
	{
		public override void Execute()
		{
			Service.Get<SignalManager>().openLoadingScreenSignal.Dispatch("SigninScreen");
		}
	}
}
