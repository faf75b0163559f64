using Artemis;
using Artemis.Manager;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.systems;

namespace rot.command
{
	// A tower floor's systems: the tower's rules (the boss's fall ends the player's input), its timed mob waves, the
	// spawning of what they queue, and its traps.
	public class InitTowerSystemCmd : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
			EntityWorld world = nFury.Utils.Core.Service.Get<EntityWorld>();
			TowerSceneRuleSystem rules = world.SystemManager.SetSystem(new TowerSceneRuleSystem(), GameLoopType.UPDATE, 3);
			rules.SystemCallback = world.SystemManager.GetSystem<ManualInputSystem>();
			world.SystemManager.SetSystem(new TowerSpawnSystem(), GameLoopType.UPDATE, 4);
			world.SystemManager.SetSystem(new SpawnMonsterSystem(InitDungeonSystemCmd.SPAWN_DELAY), GameLoopType.UPDATE, 4);
			int towerId = Service.Get<DungeonData>().CurrentDungeon.mapID / 1000;
			world.SystemManager.SetSystem(new TowerTrapSpawnSystem(towerId), GameLoopType.UPDATE, 5);
		}
	}
}
