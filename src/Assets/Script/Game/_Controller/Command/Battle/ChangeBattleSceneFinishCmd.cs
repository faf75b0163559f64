using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command
{
	// The battle scene (map, field, leader) is in place: tells the screens waiting on the change of scene.
	public class ChangeBattleSceneFinishCmd : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
			Service.Get<SignalManager>().changeBattleSceneFinishSignal.Dispatch();
		}
	}
}
