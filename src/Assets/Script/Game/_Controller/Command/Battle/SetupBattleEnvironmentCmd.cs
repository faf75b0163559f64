/*
 * Prepares the BattleEnvironmentView for the map held in the blackboard's MapData and loads the
 * map model into it. In the first scene, the view is created on a new "maproot" object at the
 * origin and registered on the blackboard. Later scenes reuse that entry, clearing it before
 * sizing it to the new map.
 */
using Artemis.System;
using rot.main.datamanager;
using nFury.Utils;
using nFury.Utils.Core;
using strange.extensions.command.impl;

namespace rot.command
{
  public class SetupBattleEnvironmentCmd : Command
  {
    public SetupBattleEnvironmentCmd()
    {
    }
    
    [Inject]
    public IRoutineRunner routine { set; get; }

    override public void Execute()
    {	
      var mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
      BattleEnvironmentView battleView;

      // A CurrentScenes count of 0 creates the view; any positive count reuses the stored one.
      if (Service.Get<DungeonData>().CurrentScenes > 0)
      {
        battleView = EntitySystem.BlackBoard.GetEntry<BattleEnvironmentView>("BattleEnvironmentView");
        battleView.Clear();
        battleView.Initialization(mapData.lengthX, mapData.lengthZ, mapData.offsetX, mapData.offsetZ);
      }
      else
      {
        battleView = new UnityEngine.GameObject("maproot" ) { transform = { position = UnityEngine.Vector3.zero} }.AddComponent<BattleEnvironmentView>();
        battleView.Initialization(mapData.lengthX, mapData.lengthZ, mapData.offsetX, mapData.offsetZ);
        EntitySystem.BlackBoard.SetEntry("BattleEnvironmentView", battleView);
      }

      battleView.LoadMapModel(mapData.mapModelAddress, mapData.mapName);
    }
  }
}
