/*
 * Switches the game into the battle arena state and registers the arena systems on the shared
 * EntityWorld: manual input, camera, monster, member and leader AI, and the swapper. It looks up
 * the UniversalInputSystem and the BattleEnvironmentView, so it must run after
 * InitBattleSceneSystemsCmd and SetupBattleEnvironmentCmd. The one ManualInputSystem becomes the
 * callback target for the environment view, a controller mediator and a keyboard listener, so all
 * three feed a single input path. It ends by dispatching the AI-disable signal with true.
 */
using rot.utils;
using rot.main.gamestate;
using rot.main.components;
using Artemis;
using Artemis.Manager;
using System.Collections.Generic;
using UnityEngine;
using nFury.Utils;
using nFury.Utils.Core;
using rot.main.ai;
using rot.main.systems;
using Artemis.System;
using rot.main.datamanager;

namespace rot.command
{
  public class InitBattleArenaCmd : strange.extensions.command.impl.Command
  {
    public InitBattleArenaCmd()
    {
    }

    [Inject]
    public GameStateMachine gameStateMachine { set; get; }

    override public void Execute()
    {
      gameStateMachine.SetState(gameStateMachine.battleArenaState);

      var world = nFury.Utils.Core.Service.Get<EntityWorld>();

      // This entry must already be on the blackboard; SetupBattleEnvironmentCmd puts it there.
      var battleEnvView = EntitySystem.BlackBoard.GetEntry<BattleEnvironmentView>("BattleEnvironmentView");
      var battleController = new ControllerMediatorComponent();

      // A fresh empty list replaces any spawn queue left on the blackboard from a previous battle.
      List<SpawnQueueData> spawnQueue = new List<SpawnQueueData>();
      EntitySystem.BlackBoard.SetEntry("SpawnQueue", spawnQueue);

      var universalInput = world.SystemManager.GetSystem<UniversalInputSystem>();

      //system
      var manualInputSystem = new ManualInputSystem(universalInput);
      // The last argument is the update layer; layer 1 is also used by BlockInputSystem and by the
      // three AI systems below.
      world.SystemManager.SetSystem(manualInputSystem, GameLoopType.UPDATE, 1);

      var cameraSystem = new CameraSystem(true);
      world.SystemManager.SetSystem(cameraSystem, GameLoopType.UPDATE, 9);
      cameraSystem.EnableTracking(false, true);

      var monsterAISystem = new NewMonsterAISystem(true);
      world.SystemManager.SetSystem(monsterAISystem, GameLoopType.UPDATE, 1);

      var memberAISystem = new MemberAISystem(true, universalInput, typeof(MemberAIComponent));
      world.SystemManager.SetSystem(memberAISystem, GameLoopType.UPDATE, 1);

      var leaderAISystem = new LeaderAISystem(true, universalInput, typeof(LeaderAIComponent));
      world.SystemManager.SetSystem(leaderAISystem, GameLoopType.UPDATE, 1);
      
      var swapperSystem = new SwapperSystem(true);
      world.SystemManager.SetSystem(swapperSystem, GameLoopType.UPDATE, 14);

      battleEnvView.systemCallback = manualInputSystem;
      battleController.systemCallback = manualInputSystem;

      // A bare GameObject is created only to host the KeyboardInputListener component.
      var keyboardListener = new GameObject();
      var listener = keyboardListener.AddComponent<KeyboardInputListener>();
      listener.SystemCallback = manualInputSystem;

      Service.Get<SignalManager>().disableAISignal.Dispatch(true);
    }
  }
}
