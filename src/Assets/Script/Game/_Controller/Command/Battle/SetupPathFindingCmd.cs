/*
 * Makes the blackboard's PathFinding match the current MapData: an existing instance is
 * reinitialized in place, otherwise a new one is built, and either way the result is stored under
 * "PathFinding".
 */
using Artemis.System;
using rot.main.datamanager;
using rot.utils;
using strange.extensions.command.impl;

namespace rot.command
{
  public class SetupPathFindingCmd : Command
  {
    public SetupPathFindingCmd()
    {
    }

    override public void Execute()
    {
      var mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
      var pathFinding = EntitySystem.BlackBoard.GetEntry<PathFinding>("PathFinding");
	    
	    if(pathFinding == null)
	    {
		    pathFinding = new PathFinding(mapData);
	    }
	    else
	    {
		    pathFinding.Initialization(mapData);
	    }

      EntitySystem.BlackBoard.SetEntry<PathFinding>("PathFinding", pathFinding);
    }
  }
}
