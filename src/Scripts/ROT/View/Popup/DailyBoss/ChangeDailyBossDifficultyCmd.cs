/*
 * Applies a new daily boss difficulty to the currently selected daily boss mode. It looks up the
 * dungeon id for that mode and difficulty, saves it as the challenge's last entered dungeon in the
 * user's daily boss data, records the difficulty as selected on the manager, and then dispatches
 * the change signal with it.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.main.dailyboss {
    public class ChangeDailyBossDifficultyCmd : Command {
        public ChangeDailyBossDifficultyCmd() {
        }

        [Inject]
        public DailyBossDifficulty difficulty{ get; set; }

        
        [Inject]
        public OnChangeDailyBossDifficultySignal onChangeDailyBossDifficultySignal { get; set; }
        

        public override void Execute() {
            DailyBossDataManager manager = Service.Get<DailyBossDataManager>();
            DailyBossData dailyBossData = Service.Get<UserData>().dailyBossData;
            Challenge challenge = dailyBossData.GetCChallenge(manager.DailyBossModeSelected);
            
            // Both the challenge and the dungeon id are keyed by the mode already selected on the
            // manager, so a mode must be chosen before the difficulty.
            int dungeonId = manager.GetDungeonId(manager.DailyBossModeSelected, difficulty);
            challenge.lastEnterDungeonId = dungeonId;
            manager.DailyBossDifficultySelected = difficulty;
                        
            onChangeDailyBossDifficultySignal.Dispatch(difficulty);
        }
    }
}
