using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command
{
	// The server started a tower floor: it is kept as the floor being played (the tower screen reopens on it).
	public class StartTowerOfDevilRequestCallBackCmd : Command
	{
		[Inject]
		public StartTowerOfDevilParameter parameter { get; set; }

		public override void Execute()
		{
			Service.Get<SignalManager>().savePlayFloorSignal.Dispatch(new SavePlayFloorParameter(parameter.towerId, parameter.floorId));
		}
	}
}
