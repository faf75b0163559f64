using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.systems;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace rot.command.defense
{
	// The defense battle is over (the last wave cleared, or the portal lost): the waves cleared, the chests broken, the
	// monsters killed, the portal skills used and the frames played go to the server, whose answer shows the result.
	public class FinishDefenseBattleCmd : Command
	{
		[Inject]
		public bool isWin { get; set; }

		public override void Execute()
		{
			NormalSceneRuleSystem ruleSystem = Service.Get<GameModeData>().RuleSystem;
			int elapsedFrames = ruleSystem != null ? ruleSystem.GetElapsedFrames(false) : 0;
			int clearedWaves = Service.Get<DungeonData>().CurrentScenes + (isWin ? 1 : 0);
			TemporaryCollectedRewardData collected = Service.Get<TemporaryCollectedRewardData>();
			string sessionId = Service.Get<GameStaticData>().battleID;
			Service.Get<SignalManager>().sendDefenseModeEndBattleSignal.Dispatch(new SendDefenseModeEndBattle(sessionId, clearedWaves,
				collected.GetChests(), collected.GetDeadMonsters(), collected.GetSkills(), elapsedFrames));
		}
	}
}
