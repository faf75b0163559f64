/*
 * Places the injected transform at the camera-corrected world position of the entity registered
 * under the injected tag. It tries at once, and if no entity has that tag yet, it starts a
 * coroutine on the injected runner that polls each frame until one appears and then does the same
 * placement. The command is not retained, so the sequence goes on while that wait runs.
 */
using System.Collections;
using Artemis;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.systems;
using strange.extensions.command.impl;
using UnityEngine;
using Object = UnityEngine.Object;

namespace rot.command {
    public class SetupCamPosOnLeaderCmd : Command {
        public SetupCamPosOnLeaderCmd() {
        }

        [Inject]
        public Transform trans { get; set; }

        [Inject]
        public string tag { get; set; }

        [Inject]
        public IRoutineRunner routine { get; set; }

        public override void Execute() {
            if (!Direct()) {
                routine.StartCoroutine(Delay());
            }
        }

        /// <summary>
        /// Returns true only when the tagged entity exists and the transform has been placed; false
        /// tells Execute to fall back to the polling coroutine.
        /// </summary>
        bool Direct() {
            EntityWorld entityWorld = Service.Get<EntityWorld>();
            CameraSystem camSys = entityWorld.SystemManager.GetSystem<CameraSystem>();
            Entity e = entityWorld.TagManager.GetEntity(tag);

            if (e != null) {
                TransformComponent tc = e.GetComponent<TransformComponent>();
                trans.localPosition = camSys.CorrectTargetPosition(tc.absolutePosWorldView);
                return true;
            }

            return false;
        }

        IEnumerator Delay() {
            EntityWorld entityWorld = Service.Get<EntityWorld>();
            CameraSystem camSys = entityWorld.SystemManager.GetSystem<CameraSystem>();
            Entity e = entityWorld.TagManager.GetEntity(tag);

            // There is no timeout: the loop keeps polling every frame for as long as the tag has
            // no entity.
            while (e == null) {
                yield return null;
                e = entityWorld.TagManager.GetEntity(tag);
            }
                
            // Same placement as Direct, repeated here because the entity and the camera system
            // were looked up again for the coroutine.
            TransformComponent tc = e.GetComponent<TransformComponent>();
            trans.localPosition = camSys.CorrectTargetPosition(tc.absolutePosWorldView);
        }
    }
}
