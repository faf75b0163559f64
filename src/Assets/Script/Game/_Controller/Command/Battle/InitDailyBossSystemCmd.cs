using Artemis;
using rot.main.systems;

namespace rot.command.dailyboss
{
	// The daily boss battle's systems: the dungeon's spawning, under the daily boss's rules (a timed fight, a revive on
	// loss); the boss's fall ends the player's input (the rules call back the manual input system).
	public class InitDailyBossSystemCmd : InitDungeonSystemCmd
	{
		public override void Execute()
		{
			base.Execute();
			EntityWorld world = nFury.Utils.Core.Service.Get<EntityWorld>();
			world.SystemManager.GetSystem<NormalSceneRuleSystem>().SystemCallback = world.SystemManager.GetSystem<ManualInputSystem>();
		}

		protected override NormalSceneRuleSystem CreateSceneRuleSystem()
		{
			return new DailyBossSceneRuleSystem();
		}
	}
}
