using System.Collections.Generic;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

namespace rot.command
{
	// A tower floor won: it counts as cleared (its first-conquest reward taken) and the floor above it opens; the tower
	// screen will open on that next floor.
	public class UnlockNextFloorCmd : Command
	{
		[Inject]
		public UnlockNextFloorParameter parameter { get; set; }

		public override void Execute()
		{
			WorldMapData worldMap = Service.Get<WorldMapData>();
			int dungeonId = parameter.towerId * TowerOfDevilsManager.MAP_ID_STEP + parameter.floorId;
			// cleared without the world map's scenario unlocks (a floor has no next scenario or elite dungeons): the floor
			// above opens here
			worldMap.OnScenarioCompleted(dungeonId, 0, null);
			int nextFloor = parameter.floorId;
			if (!Service.Get<TowerOfDevilsManager>().IsFinalFloor(parameter.towerId, parameter.floorId))
			{
				nextFloor = parameter.floorId + 1;
				if (!worldMap.IsScenarioUnlocked(dungeonId + 1))
				{
					List<ScenarioProgress> list = new List<ScenarioProgress>(worldMap.scenarioProgresses);
					list.Add(new ScenarioProgress(dungeonId + 1));
					worldMap.scenarioProgresses = list.ToArray();
					worldMap.Prepare();
				}
			}
			Service.Get<GameStaticData>().showTowerBriefingPoupParameter = new ShowTowerBriefingPoupParameter(parameter.towerId, nextFloor);
		}
	}
}
