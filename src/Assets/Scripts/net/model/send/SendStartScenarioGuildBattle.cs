using core.drataTo.Network;

namespace rot.net.model.send
{
	// Starts a guild scenario battle; no caller in the game fills it in yet, so it carries the command alone.
	public class SendStartScenarioGuildBattle : BaseReq
	{
		public SendStartScenarioGuildBattle() : base(CmdId.START_SCENARIO_GUILD_BATTLE.ToString())
		{
		}
	}
}
