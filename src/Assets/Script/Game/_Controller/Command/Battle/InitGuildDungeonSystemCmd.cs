using Artemis;
using Artemis.Manager;
using rot.main.systems;

namespace rot.command
{
	// The guild boss battle's systems: the guild dungeon's rules (a timed fight that counts the damage dealt to the boss),
	// the dungeon's spawning and the guild dungeon's timed spawns; the boss comes by its timed spawn alone (SetupGuildBossCmd
	// forces it before the fight), so the map's trigger cells spawn no second one.
	public class InitGuildDungeonSystemCmd : InitDungeonSystemCmd
	{
		public override void Execute()
		{
			base.Execute();
			EntityWorld world = nFury.Utils.Core.Service.Get<EntityWorld>();
			world.SystemManager.GetSystem<MapCellTriggerSystem>().IsEnabled = false;
			world.SystemManager.SetSystem(new GuildDungeonSpawnSystem(), GameLoopType.UPDATE, 5);
		}

		protected override NormalSceneRuleSystem CreateSceneRuleSystem()
		{
			return new GuildDungeonRuleSystem();
		}
	}
}
