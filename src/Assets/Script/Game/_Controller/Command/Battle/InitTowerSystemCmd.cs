using Artemis;
using Artemis.Manager;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.systems;

namespace rot.command
{
	// A tower floor's systems: the tower's rules, its timed mob waves and its traps.
	public class InitTowerSystemCmd : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
			EntityWorld world = nFury.Utils.Core.Service.Get<EntityWorld>();
			world.SystemManager.SetSystem(new TowerSceneRuleSystem(), GameLoopType.UPDATE, 3);
			world.SystemManager.SetSystem(new TowerSpawnSystem(), GameLoopType.UPDATE, 4);
			int towerId = Service.Get<DungeonData>().CurrentDungeon.mapID / 1000;
			world.SystemManager.SetSystem(new TowerTrapSpawnSystem(towerId), GameLoopType.UPDATE, 5);
		}
	}
}
