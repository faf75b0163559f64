/*
 * Initializes the shared RVO simulator singleton from the MapData on the blackboard;
 * ResetAgentsCmd clears the same simulator.
 */
using Artemis.System;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command
{
  public class SetupRvoSimulatorCmd : Command
  {
    public SetupRvoSimulatorCmd()
    {
    }

    override public void Execute()
    {
      var mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");

      RVO.Simulator.Instance.Initialization(mapData);
    }
  }
}
