using Artemis;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.systems;

namespace rot.command.defense
{
	// Defense mode's next wave (GoToNextDungeonSceneCmd moved to its scene): the rules count the wave's mobs, the timed
	// spawns start over, and the wave starts (OnBattleReadySignal).
	public class ChangeDefenseWaveCmd : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
			EntityWorld world = Service.Get<EntityWorld>();
			DefenseModeSceneRuleSystem rules = world.SystemManager.GetSystem<DefenseModeSceneRuleSystem>();
			TimingSpawnSystem spawns = world.SystemManager.GetSystem<TimingSpawnSystem>();
			if (rules != null)
				rules.UpdateWaveData();
			if (spawns != null)
				spawns.ResetTime();
			Service.Get<SignalManager>().onBattleReadySignal.Dispatch();
		}
	}
}
