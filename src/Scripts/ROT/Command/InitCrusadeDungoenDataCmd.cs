/*
 * Prepares crusade battle data: it publishes a MapData named "crusade_arena_1" on the blackboard
 * under "MapData" and sets the dungeon's current scene index to -1.
 */
using Artemis.System;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command {
    public class InitCrusadeDungeonDataCmd : Command
    {
        public InitCrusadeDungeonDataCmd()
        {
        }

        public override void Execute()
        {
            MapData mp = new MapData();
            mp.mapName = "crusade_arena_1";

            Service.Get<DungeonData>().CurrentScenes = -1;
            EntitySystem.BlackBoard.SetEntry<MapData>("MapData", mp);
        }
    }
}
