/*
 * Registers the crusade battle systems in the current EntityWorld, ordered by the third SetSystem
 * argument. The order is arena skill input at 1 (local execution), arena AI at 2, normal scene
 * rules at 3, crusade scene rules at 4, multi-target camera tracking at 5 and the camera system at
 * 9. The skill input and AI systems both use the world's existing UniversalInputSystem, which must
 * already be registered. After registration, the command dispatches the disable-AI signal with
 * true and advances the small loading progress.
 */
using Artemis;
using Artemis.Manager;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.datamanager;
using rot.main.systems;
using strange.extensions.command.impl;
using rot.utils;

namespace rot.command {
    public class InitCrusadeSystemsCmd : Command
    {
        public InitCrusadeSystemsCmd()
        {
        }

        public override void Execute()
        {
            EntityWorld entityWorld = Service.Get<EntityWorld>();

            UniversalInputSystem uis = entityWorld.SystemManager.GetSystem<UniversalInputSystem>();

            ArenaInputSkillSystem skillic = new ArenaInputSkillSystem(uis);
            entityWorld.SystemManager.SetSystem(skillic, GameLoopType.UPDATE, 1, ExecutionType.LOCAL);
            
            ArenaAISystem aiSystem = new ArenaAISystem(true, uis, typeof(ArenaAIComponent));
            entityWorld.SystemManager.SetSystem(aiSystem, GameLoopType.UPDATE, 2);
            
            NormalSceneRuleSystem sceneRuleSystem = new NormalSceneRuleSystem(true);
            entityWorld.SystemManager.SetSystem(sceneRuleSystem, GameLoopType.UPDATE, 3);
            
            CrusadeSceneRuleSystem crusadeSceneRuleSystem = new CrusadeSceneRuleSystem();
            entityWorld.SystemManager.SetSystem(crusadeSceneRuleSystem, GameLoopType.UPDATE, 4);
            // Init runs after SetSystem, so the system is already in the world's manager when it
            // initialises; the multi-tracking camera below follows the same order.
            crusadeSceneRuleSystem.Init();
            
            // MultiTracking Camera
            MultiTrackingCameraSystem multiTrackingCameraSystem = new MultiTrackingCameraSystem();
            entityWorld.SystemManager.SetSystem(multiTrackingCameraSystem, GameLoopType.UPDATE, 5);
            multiTrackingCameraSystem.Init();
            
            CameraSystem camSys = new CameraSystem(true);
            entityWorld.SystemManager.SetSystem(camSys, GameLoopType.UPDATE, 9);
            // The disable-AI signal is sent only once every system, including the AI system, has
            // been registered.
            Service.Get<SignalManager>().disableAISignal.Dispatch(true);
            Tools.UpdateLoadingProgressSmall(this);
        }
    }
}
