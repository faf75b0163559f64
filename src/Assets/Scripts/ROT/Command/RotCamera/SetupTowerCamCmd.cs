/*
 * Tower variant of the battle-start camera setup. On a final floor, the start path is the one
 * suffixed with the dungeon id and the start target is the "b" entity; on other floors the base
 * choices apply, and the victory path is always the boss win path.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command {
    public class SetupTowerCamCmd : SetupCamStartBattleCmd {
        public SetupTowerCamCmd() {
        }
        
        /// <summary>
        /// The tower id is the map id divided by 1000, and the floor is the dungeon id minus the
        /// map id; for example, map 3000 with dungeon 3010 gives tower 3, floor 10.
        /// </summary>
        bool IsFinalFloor() {
            DungeonInfo dungeonInfo = Service.Get<DungeonData>().CurrentDungeon;
            int towerId = dungeonInfo.mapID / 1000;
            int floor = dungeonInfo.id - dungeonInfo.mapID;
            return Service.Get<TowerOfDevilsManager>().IsFinalFloor(towerId, floor);
        }
        
        protected override string GetStartCamPath() {
            if (IsFinalFloor()) {
                return "Effect/Effect_Camera/Path/TowerBossStartCam_" + Service.Get<DungeonData>().CurrentDungeon.id;
            }
            
            return base.GetStartCamPath();
        }
        
        protected override string GetVictoryCamPath() {
            return "Effect/Effect_Camera/Path/LeaderWinBossCam";
        }

        protected override string GetStartTargetTag() {
            if (IsFinalFloor()) {
                return "b";
            }
            return base.GetStartTargetTag();
        }
    }
}
