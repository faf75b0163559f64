/*
 * Switches camera tracking and the scene HUD together, but only outside PvP-type modes; in those
 * modes the command does nothing. An isDisable of true stops tracking and hides the HUD interface
 * object.
 */
using Artemis;
using drataTo.Utils.Core;
using rot.main.parameter;
using rot.main.systems;
using strange.extensions.command.impl;

namespace rot.command {
    public class DisableCamFollowCmd : Command {
        public DisableCamFollowCmd() {
        }
        
        [Inject]
        public bool isDisable { get; set; }

        [Inject]
        public int affectRender { get; set; }

        public override void Execute() {
            EntityWorld entityWorld = Service.Get<EntityWorld>();
            if (!Utils.IsPvpTypeMode()) {
                CameraSystem cameraSystem = entityWorld.SystemManager.GetSystem<CameraSystem>();
                cameraSystem.EnableTracking(!isDisable, affectRender == 0);
                MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.SetActive(!isDisable);
                // Only affectRender 0 toggles the whole HUD root, and 0 is also the case in which
                // EnableTracking gets true as its second argument; any other value leaves the root
                // untouched.
                if (affectRender == 0) {
                    MonoSingleton<HUDConfigInScene>.instance.Root.gameObject.SetActive(!isDisable);
                }
            }
        }
    }
}
