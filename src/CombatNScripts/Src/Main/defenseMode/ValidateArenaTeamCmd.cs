using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

namespace rot.command.defense
{
	// Entering the arena: the attack and defense teams must hold heroes (each empty one takes the scenario team); with
	// no hero to take, the player is told to make a team first; then the opponents are asked for, and the arena opens
	// with them (OnPvpFindOpponentsCommand).
	public class ValidateArenaTeamCmd : Command
	{
		public override void Execute()
		{
			UserTeam userTeam = Service.Get<UserTeam>();
			TeamData dungeonTeam = userTeam.GetTeamData(Service.Get<UserData>().dungeonTeamID);
			if (!Fill(userTeam, Purpose.ARENA_ATTACK, dungeonTeam) | !Fill(userTeam, Purpose.ARENA_DEFENSE, dungeonTeam))
			{
				Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.ADD_HERO_TO_TEAM_ERROR1);
				return;
			}
			Service.Get<SignalManager>().sendPvpFindOpponentsSignal.Dispatch();
		}

		private bool Fill(UserTeam userTeam, Purpose purpose, TeamData dungeonTeam)
		{
			TeamData team = userTeam.GetTeamData(purpose);
			if (team != null && team.GetTeamCount() > 0)
			{
				return true;
			}
			if (dungeonTeam == null || dungeonTeam.GetTeamCount() == 0)
			{
				return false;
			}
			userTeam.UpdateTeam(purpose, dungeonTeam.team.ToArray());
			return true;
		}
	}
}
