/*
 * Dispatches the disable-follow signal with true and render flag 1, then sets the battle
 * environment view, fetched from the entity-system blackboard, to opaque black.
 */
using UnityEngine;
using strange.extensions.command.impl;
using rot.main.signals;

namespace rot.command {
    public class CameraFocusSkillCmd : Command {
        public CameraFocusSkillCmd() {
        }

        [Inject]
        public DisableCamFollowSignal disableCamFollowSignal { get; set; }

        public override void Execute() {
            disableCamFollowSignal.Dispatch(true, 1);
            
            BattleEnvironmentView bev =
                Artemis.System.EntitySystem.BlackBoard.GetEntry<BattleEnvironmentView>("BattleEnvironmentView");
            bev.SetColor(new Color(0, 0, 0, 1));
        }
    }
}
