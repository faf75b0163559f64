using Artemis;
using Artemis.Manager;
using rot.main.systems;

namespace rot.command
{
	// A dungeon's own systems: the scene's rules (waves, win and loss) and the spawning of its mobs.
	public class InitDungeonSystemCmd : strange.extensions.command.impl.Command
	{
		public const float SPAWN_DELAY = 0.5f;

		public override void Execute()
		{
			EntityWorld world = nFury.Utils.Core.Service.Get<EntityWorld>();
			world.SystemManager.SetSystem(CreateSceneRuleSystem(), GameLoopType.UPDATE, 3);
			world.SystemManager.SetSystem(new SpawnMonsterSystem(SPAWN_DELAY), GameLoopType.UPDATE, 4);
		}

		protected virtual NormalSceneRuleSystem CreateSceneRuleSystem()
		{
			return new NormalSceneRuleSystem(true);
		}
	}
}
