using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command
{
	// A tower battle is over: on the last floor the final boss keeps its wounds for the next try (healed again once it
	// is beaten), and the result, battle and frames go to the server, whose answer shows the result.
	public class FinishTowerBattleCmd : Command
	{
		[Inject]
		public SendTowerEnd towerEnd { get; set; }

		public override void Execute()
		{
			DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
			if (dungeon != null)
			{
				int towerId = dungeon.mapID / TowerOfDevilsManager.MAP_ID_STEP;
				int floor = dungeon.id - dungeon.mapID;
				TowerOfDevilsManager manager = Service.Get<TowerOfDevilsManager>();
				if (manager.IsFinalFloor(towerId, floor))
				{
					manager.GetTowerFinalBoss(towerId).currentHp = towerEnd.result ? -1 : GetBossHp();
				}
			}
			Service.Get<SignalManager>().sendTowerEndSignal.Dispatch(towerEnd.result, towerEnd.battleId, towerEnd.elapsedFrames);
		}

		private static int GetBossHp()
		{
			EntityWorld world = Service.Get<EntityWorld>();
			Entity boss = world != null ? world.TagManager.GetEntity("b") : null;
			if (boss == null || !boss.HasComponent<HealthComponent>())
			{
				return -1;
			}
			return (int)boss.GetComponent<HealthComponent>().CurHealth;
		}
	}
}
