using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command
{
	// The battle's scene is set up (the first, whose start camera hid the interface, or the next): the camera follows the
	// leader again with the interface shown, and the scene's rules start the fight (OnBattleReadySignal).
	public class BattleReadyCmd : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
			Service.Get<SignalManager>().disableCamFollowSignal.Dispatch(false, 0);
			Service.Get<SignalManager>().onBattleReadySignal.Dispatch();
		}
	}
}
