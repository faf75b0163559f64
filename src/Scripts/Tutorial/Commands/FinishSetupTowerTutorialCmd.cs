using rot.main.signals;

namespace rot.command.tutorial
{
	// The tutorial's tower scene is set: the battle interface (hidden while the scene changed) comes back and the
	// camera follows the leader again.
	public class FinishSetupTowerTutorialCmd : strange.extensions.command.impl.Command
	{
		[Inject]
		public SetActiveInterfaceViewSignal setActiveInterfaceViewSignal { get; set; }

		[Inject]
		public DisableCamFollowSignal disableCamFollowSignal { get; set; }

		public override void Execute()
		{
			disableCamFollowSignal.Dispatch(false, 0);
			setActiveInterfaceViewSignal.Dispatch(true);
		}
	}
}
