/*
 * Prepares offline dungeon state: a MapData named mining_arena_1 goes onto the Artemis blackboard
 * as "MapData", and CurrentScenes is set to -1.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command
{
  public class InitOfflineDungeonDataCmd:strange.extensions.command.impl.Command
  {
    public override void Execute()
    {
      MapData mapData = new MapData();
      mapData.mapName = "mining_arena_1";
      Service.Get<DungeonData>().CurrentScenes = -1;
      Artemis.System.EntitySystem.BlackBoard.SetEntry<MapData>("MapData", mapData);
    }
  }
}
