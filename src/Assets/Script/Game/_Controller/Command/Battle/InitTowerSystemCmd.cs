using Artemis;
using Artemis.Manager;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.systems;

namespace rot.command
{
	// A tower floor's systems: the tower's rules (the boss's fall ends the player's input), its timed mob waves, the
	// spawning of what they queue (forced at once on the final floor), and its traps.
	public class InitTowerSystemCmd : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
			EntityWorld world = nFury.Utils.Core.Service.Get<EntityWorld>();
			TowerSceneRuleSystem rules = world.SystemManager.SetSystem(new TowerSceneRuleSystem(), GameLoopType.UPDATE, 3);
			rules.SystemCallback = world.SystemManager.GetSystem<ManualInputSystem>();
			TowerSpawnSystem spawns = world.SystemManager.SetSystem(new TowerSpawnSystem(), GameLoopType.UPDATE, 4);
			SpawnMonsterSystem spawner = world.SystemManager.SetSystem(new SpawnMonsterSystem(InitDungeonSystemCmd.SPAWN_DELAY), GameLoopType.UPDATE, 4);
			DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
			int towerId = dungeon.mapID / 1000;
			// the final floor's boss comes before the fight starts: the start camera waits on it (SetupTowerCamCmd)
			if (Service.Get<TowerOfDevilsManager>().IsFinalFloor(towerId, dungeon.id - dungeon.mapID))
			{
				spawns.ForceStart();
				spawner.ForceStart();
			}
			world.SystemManager.SetSystem(new TowerTrapSpawnSystem(towerId), GameLoopType.UPDATE, 5);
		}
	}
}
