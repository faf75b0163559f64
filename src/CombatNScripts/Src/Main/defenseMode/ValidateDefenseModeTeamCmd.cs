using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.defense;
using strange.extensions.command.impl;

namespace rot.command.defense
{
	// Entering defense mode on the current difficulty: it must be unlocked, and its team must hold a hero (the
	// scenario team is taken when it holds none, else the hero screen opens); then the briefing shows.
	public class ValidateDefenseModeTeamCmd : Command
	{
		public override void Execute()
		{
			DefenseModeDataManager manager = Service.Get<DefenseModeDataManager>();
			if (!manager.IsUnLockDifficulty(manager.CurrentDifficulty))
			{
				DefenseModeDifficultyConfig config = manager.GetDefenseModeDifficultyConfig(manager.CurrentDifficulty);
				Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(string.Format(Localization.Get("BATTLE_MENU_LOCK"), config.minUserLevel));
				return;
			}
			Purpose purpose = Utils.GetDefenseModePurpose(manager.CurrentDifficulty);
			UserTeam userTeam = Service.Get<UserTeam>();
			TeamData team = userTeam.GetTeamData(purpose);
			if (team == null || team.GetTeamCount() == 0)
			{
				TeamData dungeonTeam = userTeam.GetTeamData(Service.Get<UserData>().dungeonTeamID);
				if (dungeonTeam == null || dungeonTeam.GetTeamCount() == 0)
				{
					Service.Get<SignalManager>().showDefenseModeHeroAndItemSignal.Dispatch();
					return;
				}
				userTeam.UpdateTeam(purpose, dungeonTeam.team.ToArray());
			}
			Service.Get<SignalManager>().showDefenseModeBriefingSignal.Dispatch();
		}
	}
}
