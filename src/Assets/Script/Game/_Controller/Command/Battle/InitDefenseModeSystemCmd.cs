using Artemis;
using Artemis.Manager;
using rot.main.systems;

namespace rot.command.defense
{
	// Defense mode's systems: its wave rules, the dungeon's spawning and each wave's timed spawns.
	public class InitDefenseModeSystemCmd : InitDungeonSystemCmd
	{
		public override void Execute()
		{
			base.Execute();
			EntityWorld world = nFury.Utils.Core.Service.Get<EntityWorld>();
			world.SystemManager.SetSystem(new TimingSpawnSystem(), GameLoopType.UPDATE, 5);
		}

		protected override NormalSceneRuleSystem CreateSceneRuleSystem()
		{
			return new DefenseModeSceneRuleSystem();
		}
	}
}
