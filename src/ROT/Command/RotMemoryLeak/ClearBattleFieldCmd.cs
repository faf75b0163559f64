/*
 * Outside PvP-type modes, hides everything the main camera draws and recycles all pooled objects;
 * in PvP-type modes Execute does nothing.
 */
using Artemis.System;
using rot.main.view;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command {
    public class ClearBattleFieldCmd : Command {
        public ClearBattleFieldCmd() {
        }

        public override void Execute() {
            if (!Utils.IsPvpTypeMode()) {
                ClearView();
                ClearAllPoolObjects();
            }
        }

        void ClearView() {
            // A culling mask of 0 excludes every layer, so the main camera renders no objects from
            // here on until the mask is set again.
            Camera.main.cullingMask = 0;
        }

        void ClearAllPoolObjects() {
            // Pooled objects are recycled after the view is hidden, so nothing being returned to
            // the pool is drawn on the way.
            ObjectPool.RecycleAll();
        }
        
        void ClearEnvironment() {
            BattleEnvironmentView bev =
                EntitySystem.BlackBoard.GetEntry<BattleEnvironmentView>("BattleEnvironmentView");
            if (bev != null) {
                bev.Clear();
            }
        }
        
        void ClearCharacters(Artemis.EntityWorld entityWorld) {
            for (int i = 0; i < entityWorld.EntityManager.ActiveEntities.Count;i++) {
                Artemis.Entity entity = entityWorld.EntityManager.ActiveEntities.Get(i);
                if (entity != null) {
                    if (entity.HasComponent<rot.main.components.HUDMediatorComponent>())
                        entity.GetComponent<rot.main.components.HUDMediatorComponent>().Remove();

                    if (entity.HasComponent<rot.main.components.CharacterMediatorComponent>())
                        entity.GetComponent<rot.main.components.CharacterMediatorComponent>().DestroyGameObject();
                }
            }
        }
    }
}
