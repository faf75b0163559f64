using drataTo.Utils.Core;
using strange.extensions.command.impl;

namespace rot.command
{
	// The floor being played is kept, so that the tower screen and its briefing open on it again after the battle.
	public class SavePlayFloorCmd : Command
	{
		[Inject]
		public SavePlayFloorParameter parameter { get; set; }

		public override void Execute()
		{
			Service.Get<GameStaticData>().showTowerBriefingPoupParameter = new ShowTowerBriefingPoupParameter(parameter.towerId, parameter.floorId);
		}
	}
}
