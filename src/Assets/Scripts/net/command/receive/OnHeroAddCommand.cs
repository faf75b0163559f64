/*
 * Completes a hero-add request on success. The team, position and hero id come from the cached
 * request, not from the reply. The hero is placed into that team slot, the tutorial is advanced,
 * and the team-modify mask and input-blocking popups are hidden.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;

public class OnHeroAddCommand : strange.extensions.command.impl.Command
{
    [Inject]
    public CacheServerRequestData cacheServerRequestData { get; set; }

	public override void Execute ()
	{
        UserTeam userTeam = Service.Get<UserTeam>();
        SendHeroAddObject obj = cacheServerRequestData.GetHeroAddRequest();
        SoundManager.Get().PlaySfx(UISfx.EQUIP_HERO); 
        userTeam.AddHeroToTeam(obj.teamToAdd, obj.positionToAdd, obj.collectedHeroId);
        Service.Get<TutorialManager>().Dispatch(TutorialKey.ADDHERO_TOTEAM);
        Service.Get<SignalManager>().hideTeamMofifyMaskPopupSignal.Dispatch();
        Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
	}
}
