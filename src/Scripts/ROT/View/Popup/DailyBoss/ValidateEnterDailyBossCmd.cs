using drataTo.Utils.Core;
using rot.main.dailyboss;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command.dailyboss
{
	// Entering the chosen challenge: its difficulty must be open at the player's level, and its team must hold a hero
	// (the scenario team is taken when it holds none, else the hero screen opens); then the briefing shows.
	public class ValidateEnterDailyBossCmd : Command
	{
		public override void Execute()
		{
			DailyBossDataManager manager = Service.Get<DailyBossDataManager>();
			DailyBossMode mode = manager.DailyBossModeSelected;
			int unlockLevel = manager.GetDailyBossDifficultyConfig(manager.DailyBossDifficultySelected).unlockLevel;
			if (Service.Get<UserData>().GetLevel() < unlockLevel)
			{
				Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(string.Format(Localization.Get("BATTLE_MENU_LOCK"), unlockLevel));
				return;
			}
			Purpose purpose = DailyBossUI.GetPurpose(mode);
			UserTeam userTeam = Service.Get<UserTeam>();
			TeamData team = userTeam.GetTeamData(purpose);
			if (team == null || team.GetTeamCount() == 0)
			{
				TeamData dungeonTeam = userTeam.GetTeamData(Service.Get<UserData>().dungeonTeamID);
				if (dungeonTeam == null || dungeonTeam.GetTeamCount() == 0)
				{
					Service.Get<SignalManager>().showDailyBossHeroPopupSignal.Dispatch();
					return;
				}
				userTeam.UpdateTeam(purpose, dungeonTeam.team.ToArray());
			}
			Service.Get<SignalManager>().showDailyBossBriefingSignal.Dispatch();
		}
	}
}
