// Entering a guild boss dungeon: the guild boss team must hold a hero (the scenario team is taken when it holds
// none); then the briefing shows, where the team is changed and the battle started.
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.main.guild
{
	public class ValidateGuildDungeonTeamCmd : Command
	{
		public override void Execute()
		{
			UserTeam userTeam = Service.Get<UserTeam>();
			TeamData team = userTeam.GetTeamData(Purpose.GUILD_BOSS);
			if (team == null || team.GetTeamCount() == 0)
			{
				TeamData dungeonTeam = userTeam.GetTeamData(Service.Get<UserData>().dungeonTeamID);
				if (dungeonTeam == null || dungeonTeam.GetTeamCount() == 0)
				{
					Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.GUILD_BOSS_TEAM);
					Service.Get<SignalManager>().showGuildBossHeroPopupSignal.Dispatch();
					return;
				}
				userTeam.UpdateTeam(Purpose.GUILD_BOSS, dungeonTeam.team.ToArray());
			}
			Service.Get<SignalManager>().showGuildBossBriefingPopupSignal.Dispatch();
		}
	}
}
