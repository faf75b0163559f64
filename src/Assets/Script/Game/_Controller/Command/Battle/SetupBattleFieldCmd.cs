/*
 * Walks every cell of the MapData grid, raising obstacle cells to a height of 100 and placing a
 * portal on the BattleEnvironmentView at the world position of each destination cell.
 */
using Artemis.System;
using rot.main.datamanager;
using rot.utils;
using strange.extensions.command.impl;
using utils.ListExtension;

namespace rot.command
{
  public class SetupBattleFieldCmd : Command
  {
    public SetupBattleFieldCmd()
    {
    }

    override public void Execute()
    {
      var mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
      
      for (int i = 0; i < mapData.lengthX; ++i)
      {
        for (int j = 0; j < mapData.lengthZ; ++j)
        {
          if (mapData.IsObstacle(i, j))
          {
            mapData.mapBoard[i, j].SetCellHeight(100.0f);
          }

          if (mapData.mapBoard[i, j].TriggerType == CellTriggerType.DESTINATION)
          {
            // The view comes from SetupBattleEnvironmentCmd, so that command must run first; a map
            // with several destination cells calls SetPortal once for each of them.
            var battleView = EntitySystem.BlackBoard.GetEntry<BattleEnvironmentView>("BattleEnvironmentView");
			      battleView.SetPortal(mapData.GetWorldViewPosByXZ(i, j));
          }
        }
      }
    }
  }
}
