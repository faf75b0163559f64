/*
 * Registers the core battle systems on the shared EntityWorld and then hooks the world into
 * per-frame updates. Each system gets its own update layer between 1 and 15, and layers 9 and 10
 * stay free here; InitBattleArenaCmd later adds a camera on 9 and more systems on 1 and 14. The
 * UniversalInputSystem created here is fetched by type in InitBattleArenaCmd, so this command has
 * to run first.
 */
using Artemis;
using Artemis.Manager;
using nFury.Utils;
using rot.main.logic;
using rot.main.systems;
using rot.main.ai;

namespace rot.command
{
  public class InitBattleSceneSystemsCmd : strange.extensions.command.impl.Command
  {
    public InitBattleSceneSystemsCmd()
    {

    }

    [Inject]
    public FrameTimeSubscriber frameTimeSubscriber { get; set; }

    override public void Execute()
    {
      var world = nFury.Utils.Core.Service.Get<EntityWorld>();

      //system
      BlockInputSystem blockInputSystem = new BlockInputSystem();
      world.SystemManager.SetSystem(blockInputSystem, GameLoopType.UPDATE, 1);

      UniversalInputSystem universalInput = new UniversalInputSystem();
      // InitBattleArenaCmd fetches this instance by type and passes it into the manual input and
      // AI systems.
      world.SystemManager.SetSystem(universalInput, GameLoopType.UPDATE, 2);

      var attackManagerSystem = new AttackManagerSystem(true);
      world.SystemManager.SetSystem(attackManagerSystem, GameLoopType.UPDATE, 3);

      var skillSystem = new SkillSystem(true);
      world.SystemManager.SetSystem(skillSystem, GameLoopType.UPDATE, 4);
      var damageCalculationSystem = new DamageCalculationSystem(true);
      world.SystemManager.SetSystem(damageCalculationSystem, GameLoopType.UPDATE, 5);
      var characterStateMachineSystem = new CharacterStateMachineSystem(true);
      world.SystemManager.SetSystem(characterStateMachineSystem, GameLoopType.UPDATE, 6);

      var movementSystem = new MovementSystem(true);
      world.SystemManager.SetSystem(movementSystem, GameLoopType.UPDATE, 7);

      var rotationSystem = new RotationSystem(true);
      world.SystemManager.SetSystem(rotationSystem, GameLoopType.UPDATE, 8);

      var skillCoolDownSystem = new SkillCooldownSystem(true);
      world.SystemManager.SetSystem(skillCoolDownSystem, GameLoopType.UPDATE, 11);

      var statusEffectSystem = new StatusEffectSystem(true);
      world.SystemManager.SetSystem(statusEffectSystem, GameLoopType.UPDATE, 12);

      var mobIndicatorSystem = new OffscreenMobIndicatorSystem();
      world.SystemManager.SetSystem(mobIndicatorSystem, GameLoopType.UPDATE, 13);

		  var passiveSystem = new TheNewPassiveSystem(true);
		  world.SystemManager.SetSystem(passiveSystem, GameLoopType.UPDATE, 14);

      var eventSystem = new EventManagerSystem();
      world.SystemManager.SetSystem(eventSystem, GameLoopType.UPDATE, 15);

      // This is done after every system above is registered, so the world's first update already
      // has all of them; PauseBattleCmd detaches and reattaches this same subscriber.
      frameTimeSubscriber.SubscribeUpdate(world);
    }
  }
}
