/*
 * Prepares the camera paths for a battle start. It first dispatches disable-follow with render
 * flag 0, then places the start camera path on the target entity, parents the leader-skill camera
 * path to the main camera, and tints the victory camera background with the environment fog
 * colour. Subclasses such as SetupTowerCamCmd change the asset paths and the target tag through
 * the virtual getters. The start setup runs on a coroutine that retains the command while it
 * waits, so the sequence pauses until the target entity exists.
 */
using Artemis;
using Artemis.System;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.systems;
using rot.main.view;
using System.Collections;
using strange.extensions.command.impl;
using UnityEngine;


namespace rot.command {
    public class SetupCamStartBattleCmd : Command {
        public SetupCamStartBattleCmd() {
        }
        
        [Inject]
        public DisableCamFollowSignal disableFollowSignal { get; set; }
        
        [Inject]
        public SetupCamPosOnLeaderSignal setupPosSignal { get; set; }
        
        public override void Execute() {
            disableFollowSignal.Dispatch(true, 0);
            SetupStartCam();
            SetupSkillCam();
            SetupVictoryCam();
        }

        /// <summary>
        /// An override that does not start Delay also skips the Retain, so the sequence would not
        /// wait for the target entity.
        /// </summary>
        protected virtual void SetupStartCam() {
            RotCoroutiner.StartCoroutine(Delay());
        }

        /// <summary>
        /// The start path prefab is instantiated before the wait, so it exists in the scene even
        /// while the target entity is still missing.
        /// </summary>
        IEnumerator Delay() {
            GameObject obj = Service.Get<RotAssetLoader>().Load<GameObject>(GetStartCamPath());
            GameObject camPath = Object.Instantiate(obj) as GameObject;
            
            EntityWorld entityWorld = Service.Get<EntityWorld>();
            // The command is held only while polling for the target tag, and it is released before
            // the signals below fire.
            Retain();
            while (entityWorld.TagManager.GetEntity(GetStartTargetTag()) == null) {
                yield return null;
            }
            Release();
            
            setupPosSignal.Dispatch(camPath.transform, GetStartTargetTag());
            // The camera is always forced onto the "l" entity, even when GetStartTargetTag returns
            // another tag, such as "b" on a tower final floor.
            entityWorld.SystemManager.GetSystem<CameraSystem>()
                .ForceSetPosition(entityWorld.TagManager.GetEntity("l"));
        }
        
        protected void SetupSkillCam() {
            GameObject obj = Service.Get<RotAssetLoader>().Load<GameObject>("Effect/Effect_Camera/Path/LeaderSkillCam");
            GameObject camPath = Object.Instantiate(obj) as GameObject;
            
            Transform trans = camPath.transform;
            // With a zero local position and identity rotation, the skill path sits exactly on the
            // main camera and moves with it.
            trans.parent = Camera.main.transform;
            trans.localPosition = Vector3.zero;
            trans.localRotation = Quaternion.identity;
        }
        
        protected virtual void SetupVictoryCam() {
            GameObject obj = Service.Get<RotAssetLoader>().Load<GameObject>(GetVictoryCamPath());
            GameObject camPathObj = Object.Instantiate(obj) as GameObject;
            LeaderShowCamView leaderShowCamView = camPathObj.GetComponent<LeaderShowCamView>();
            BattleEnvironmentView bev =
                EntitySystem.BlackBoard.GetEntry<BattleEnvironmentView>("BattleEnvironmentView");
            leaderShowCamView.cam.camera.backgroundColor = bev.fogColor;
        }

        protected virtual string GetStartCamPath() {
            return "Effect/Effect_Camera/Path/LeaderStartCam";
        }
        
        protected virtual string GetVictoryCamPath() {
            var dungeonData = Service.Get<DungeonData>();
            // For example, dungeon id 24 gives 24 % 12 == 0 and takes the boss win path, while id
            // 25 in DUNGEON mode takes the normal path; any mode other than DUNGEON always takes
            // the boss path.
            if (dungeonData.CurrentDungeon.id % 12 == 0
                || Service.Get<GameModeData>().CurrentMode != GameMode.DUNGEON) {
                return "Effect/Effect_Camera/Path/LeaderWinBossCam";
            }
            return "Effect/Effect_Camera/Path/LeaderWinCam";
        }

        protected virtual string GetStartTargetTag() {
            return "l";
        }
    }
}
