using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// Swaps two slots of a team the server doesn't keep, at once.
public class QuickHeroSwitchCmd : Command
{
	[Inject]
	public SendHeroSwitchObject heroSwitchObj { get; set; }

	public override void Execute()
	{
		SoundManager.Get().PlaySfx(UISfx.EQUIP_HERO);
		Service.Get<UserTeam>().SwapHeroInTeam(heroSwitchObj.teamToSwitch, heroSwitchObj.sourcePos, heroSwitchObj.destinationPos);
		Service.Get<TutorialManager>().Dispatch(TutorialKey.ADDHERO_TOTEAM);
		Service.Get<SignalManager>().hideTeamMofifyMaskPopupSignal.Dispatch();
	}
}
