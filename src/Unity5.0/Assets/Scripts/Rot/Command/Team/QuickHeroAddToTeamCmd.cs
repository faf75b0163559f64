using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// Adds a hero to a team the server doesn't keep (a clone team being edited): the change is made at once, here.
public class QuickHeroAddToTeamCmd : Command
{
	[Inject]
	public SendHeroAddObject heroAddObj { get; set; }

	public override void Execute()
	{
		SoundManager.Get().PlaySfx(UISfx.EQUIP_HERO);
		Service.Get<UserTeam>().AddHeroToTeam(heroAddObj.teamToAdd, heroAddObj.positionToAdd, heroAddObj.collectedHeroId);
		Service.Get<TutorialManager>().Dispatch(TutorialKey.ADDHERO_TOTEAM);
		Service.Get<SignalManager>().hideTeamMofifyMaskPopupSignal.Dispatch();
	}
}
