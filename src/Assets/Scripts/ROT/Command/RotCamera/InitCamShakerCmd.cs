/*
 * Loads and instantiates the camera shaker prefab, then publishes its ShakeCameraSystem component
 * on the entity-system blackboard under "ShakeCameraSystem", the key ShakeCameraCmd reads, so this
 * must run before any shake.
 */
using Artemis.System;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;
using utils.camshake;
using Object = UnityEngine.Object;

namespace rot.command {
    public class InitCamShakerCmd : Command {
        public InitCamShakerCmd() {
        }

        public override void Execute() {
            GameObject prefab = Service.Get<RotAssetLoader>()
                .Load<GameObject>("Effect/Effect_Camera/Shaking/CameraShaker");
            
            GameObject shakerGo = Object.Instantiate(prefab) as GameObject;
            EntitySystem.BlackBoard.SetEntry<ShakeCameraSystem>("ShakeCameraSystem", shakerGo.GetComponent<ShakeCameraSystem>());            
        }
    }
}
