/*
 * Plays the ShakeCameraSystem that InitCamShakerCmd stored on the blackboard, so that command must
 * have run first.
 */
using Artemis.System;
using strange.extensions.command.impl;
using utils.camshake;

namespace rot.command {
    public class ShakeCameraCmd : Command {
        public ShakeCameraCmd() {
        }

        public override void Execute() {
            ShakeCameraSystem shakeSystem = EntitySystem.BlackBoard.GetEntry<ShakeCameraSystem>("ShakeCameraSystem");
            shakeSystem.Play();
        }
    }
}
