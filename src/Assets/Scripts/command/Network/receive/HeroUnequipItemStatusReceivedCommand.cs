/*
 * Shows an error popup for a rejected unequip request, using the status code's text as the
 * localization key, with an OK button.
 */
using UnityEngine;
using core.drataTo.Network;
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class OnHeroUnequipItemStatusReceivedCommand : Command
{
	[Inject]
	public RecNotifyApiStatus status { get; set; }

	public override void Execute()
	{
        Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE));
	}
}
