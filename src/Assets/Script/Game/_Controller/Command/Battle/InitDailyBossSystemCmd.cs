using rot.main.systems;

namespace rot.command.dailyboss
{
	// The daily boss battle's systems: the dungeon's spawning, under the daily boss's rules (a timed fight, a revive on
	// loss); the boss's fall ends the player's input (the rules call back the manual input system, as
	// every dungeon's do).
	public class InitDailyBossSystemCmd : InitDungeonSystemCmd
	{
		protected override NormalSceneRuleSystem CreateSceneRuleSystem()
		{
			return new DailyBossSceneRuleSystem();
		}
	}
}
