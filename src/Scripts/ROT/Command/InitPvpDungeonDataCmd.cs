using Artemis.System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command {
    // The arena has one scene: the one the battle was started with, or the arena's own.
    public class InitPvpDungeonDataCmd : Command
    {
        public override void Execute()
        {
            MapData mp = new MapData();
            rot.main.parameter.StartPvPParameter start = Service.Get<GameStaticData>().startPvPParameter;
            mp.mapName = start != null && !string.IsNullOrEmpty(start.sceneName) ? start.sceneName : "pvp_arena_1";

            Service.Get<DungeonData>().CurrentScenes = -1;
            EntitySystem.BlackBoard.SetEntry<MapData>("MapData", mp);
        }
    }
}
