using Artemis;
using Artemis.Manager;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.datamanager;
using rot.main.systems;
using strange.extensions.command.impl;
using rot.utils;

namespace rot.command {
    // A team battle's systems: both teams fight on their own (arena AI and skills), under the arena's rules.
    public class InitPvpSystemsCmd : Command
    {
        public override void Execute()
        {
            EntityWorld entityWorld = Service.Get<EntityWorld>();

            UniversalInputSystem uis = entityWorld.SystemManager.GetSystem<UniversalInputSystem>();

            ArenaInputSkillSystem skillic = new ArenaInputSkillSystem(uis);
            entityWorld.SystemManager.SetSystem(skillic, GameLoopType.UPDATE, 1, ExecutionType.LOCAL);

            ArenaAISystem aiSystem = new ArenaAISystem(true, uis, typeof(ArenaAIComponent));
            entityWorld.SystemManager.SetSystem(aiSystem, GameLoopType.UPDATE, 2);

            // the scene's start (the AI turned on when the battle is ready) and the elapsed frames, as in the crusade
            NormalSceneRuleSystem normalSceneRuleSystem = new NormalSceneRuleSystem(true);
            entityWorld.SystemManager.SetSystem(normalSceneRuleSystem, GameLoopType.UPDATE, 3);

            PvpSceneRuleSystem sceneRuleSystem = CreateSceneRuleSystem();
            entityWorld.SystemManager.SetSystem(sceneRuleSystem, GameLoopType.UPDATE, 4);
            sceneRuleSystem.Init();

            MultiTrackingCameraSystem multiTrackingCameraSystem = new MultiTrackingCameraSystem();
            entityWorld.SystemManager.SetSystem(multiTrackingCameraSystem, GameLoopType.UPDATE, 5);
            multiTrackingCameraSystem.Init();

            CameraSystem camSys = new CameraSystem(true);
            entityWorld.SystemManager.SetSystem(camSys, GameLoopType.UPDATE, 9);
            Service.Get<SignalManager>().disableAISignal.Dispatch(true);
            Tools.UpdateLoadingProgressSmall(this);
        }

        protected virtual PvpSceneRuleSystem CreateSceneRuleSystem()
        {
            return new PvpSceneRuleSystem();
        }
    }
}
