using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// Takes a hero out of a team the server doesn't keep, at once, then runs the caller's onSuccess.
public class QuickHeroDismissCmd : Command
{
	[Inject]
	public SendHeroDismissObject heroDismissObj { get; set; }

	public override void Execute()
	{
		UserTeam userTeam = Service.Get<UserTeam>();
		if (heroDismissObj.teamToDismiss == Purpose.ALL)
		{
			userTeam.DissmissAll(heroDismissObj.collectedHeroId);
		}
		else
		{
			userTeam.DismissHeroInTeam(heroDismissObj.teamToDismiss, heroDismissObj.collectedHeroId);
		}
		Service.Get<SignalManager>().hideTeamMofifyMaskPopupSignal.Dispatch();
		heroDismissObj.onSuccess.Execute();
	}
}
