using Artemis;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.systems;

namespace rot.command
{
	// The tower floor's next wave (GoToNextDungeonSceneCmd moved to its scene): the rules count the wave's mobs and its
	// bonus time, the timed spawns start over. A floor without a timer starts the wave at once.
	public class ChangeTowerWaveCmd : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
			EntityWorld world = Service.Get<EntityWorld>();
			TowerSceneRuleSystem rules = world.SystemManager.GetSystem<TowerSceneRuleSystem>();
			TowerSpawnSystem spawns = world.SystemManager.GetSystem<TowerSpawnSystem>();
			if (rules != null)
				rules.UpdateWaveData();
			if (spawns != null)
				spawns.ResetTime();
			if (rules == null || !rules.HasTimer())
				Service.Get<SignalManager>().onBattleReadySignal.Dispatch();
		}
	}
}
