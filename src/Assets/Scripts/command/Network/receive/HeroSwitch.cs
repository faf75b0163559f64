/*
 * Applies a hero position swap once the server confirms it, and reports a failed swap. On success
 * the swap arguments come from the request cached when it was sent, not from the reply. The team
 * is updated, tutorial and quest progress are dispatched, and both the team-modify mask and the
 * input block are hidden. On failure the status code becomes the localization key for an error
 * popup and the input block is lifted.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using core.drataTo.Network;
using Assets.Scripts.net.base_send_obj;
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using core.drataTo.GameData;

public class OnHeroSwitchCommand : Command
{
	[Inject]
	public CacheServerRequestData cacheServerRequestData { get; set; }

	public override void Execute()
	{
		var team = Service.Get<UserTeam>();
		SendHeroSwitchObject request = cacheServerRequestData.GetHeroSwitchRequest();
        SoundManager.Get().PlaySfx(UISfx.EQUIP_HERO);
		team.SwapHeroInTeam(request.teamToSwitch, request.sourcePos, request.destinationPos);
        Service.Get<TutorialManager>().Dispatch(TutorialKey.ADDHERO_TOTEAM);
        rot.utils.AchievementTools.SendMainQuestMetric(rot.config.MainQuestMetric.SwitchHeroes, 1);
        Service.Get<SignalManager>().hideTeamMofifyMaskPopupSignal.Dispatch();
        Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
	}
}

public class OnHeroSwitchStatusReceivedCommand : Command
{
	[Inject]
	public RecNotifyApiStatus status { get; set; }

	public override void Execute()
	{
        Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE));
        Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
	}
}
