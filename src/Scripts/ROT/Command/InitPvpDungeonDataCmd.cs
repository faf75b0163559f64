using Artemis.System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command {
    // The arena has one map, its own (the start's sceneName is the engine scene the loading screen opened).
    public class InitPvpDungeonDataCmd : Command
    {
        public override void Execute()
        {
            MapData mp = new MapData();
            mp.mapName = "pvp_arena_1";

            Service.Get<DungeonData>().CurrentScenes = -1;
            EntitySystem.BlackBoard.SetEntry<MapData>("MapData", mp);
        }
    }
}
