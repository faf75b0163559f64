using Artemis;
using Artemis.Manager;
using rot.main.systems;

namespace rot.command
{
	// A dungeon's own systems: the scene's rules (waves, win and loss; the boss's fall ends the player's input), the map's
	// trigger cells that queue each wave as the leader comes near, and the spawning of its mobs.
	public class InitDungeonSystemCmd : strange.extensions.command.impl.Command
	{
		public const float SPAWN_DELAY = 0.5f;

		public override void Execute()
		{
			EntityWorld world = nFury.Utils.Core.Service.Get<EntityWorld>();
			NormalSceneRuleSystem rules = CreateSceneRuleSystem();
			world.SystemManager.SetSystem(rules, GameLoopType.UPDATE, 3);
			rules.SystemCallback = world.SystemManager.GetSystem<ManualInputSystem>();
			world.SystemManager.SetSystem(new MapCellTriggerSystem(), GameLoopType.UPDATE, 4);
			world.SystemManager.SetSystem(new SpawnMonsterSystem(SPAWN_DELAY), GameLoopType.UPDATE, 4);
		}

		protected virtual NormalSceneRuleSystem CreateSceneRuleSystem()
		{
			return new DungeonSceneRuleSystem();
		}
	}
}
