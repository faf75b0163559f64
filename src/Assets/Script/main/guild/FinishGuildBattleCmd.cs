// The guild boss battle is over (won or time out): the damage dealt (the rules sum the boss's hp changes, so
// negative) and the frames played go to the server, kept for its answer, which shows the result.
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.systems;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace rot.main.guild
{
	public class FinishGuildBattleCmd : Command
	{
		[Inject]
		public bool isWin { get; set; }

		public override void Execute()
		{
			NormalSceneRuleSystem ruleSystem = Service.Get<GameModeData>().RuleSystem;
			GuildDungeonRuleSystem guildRule = ruleSystem as GuildDungeonRuleSystem;
			long damage = guildRule != null ? (long)-guildRule.GetTotalDamage() : 0;
			int elapsedFrames = ruleSystem != null ? ruleSystem.GetElapsedFrames(false) : 0;
			string sessionId = Service.Get<GameStaticData>().battleID;
			SendEndScenarioGuildBattle send = new SendEndScenarioGuildBattle(sessionId, damage, elapsedFrames);
			Service.Get<CacheServerRequestData>().SetGuildBossEnd(send);
			Service.Get<SignalManager>().sendEndScenarioGuildBattleSignal.Dispatch(send);
		}
	}
}
