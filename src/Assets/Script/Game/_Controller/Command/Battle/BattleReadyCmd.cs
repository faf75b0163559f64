using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command
{
	// The next scene of the dungeon is set up: the scene's rules start the fight (OnBattleReadySignal).
	public class BattleReadyCmd : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
			Service.Get<SignalManager>().onBattleReadySignal.Dispatch();
		}
	}
}
