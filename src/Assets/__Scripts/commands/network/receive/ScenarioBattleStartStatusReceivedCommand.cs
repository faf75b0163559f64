/*
 * Logs a failed scenario-battle-start status and shows an error popup whose text is the
 * status-code name looked up in Localization. UNUSABLE_MATE gets a RETRY button with an empty
 * callback; every other code gets an OK button with no callback.
 */
using rot.main.datamanager;
using rot.main.signals;
using rot.net;
using rot.net.receiveApiParameter;
using strange.extensions.command.impl;
using UnityEngine;

public class OnScenarioBattleStartStatusReceivedCommand : Command
{
	[Inject]
	public RecNotifyApiStatus status { set; get; }

    [Inject]
    public SendGetSwitchMatesSignal sendGetSwitchMatesSignal { set; get; }

    public override void Execute()
	{
		GameLog.NetworkApiStatusLog(status);
        switch(status.statusCode)
        {
            case StatusCode.UNUSABLE_MATE:
                EventDelegate.Callback callBack = (   () => { } );
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.RETRY, new EventDelegate(callBack), ErrorPopupPriority.DEFAULT));
                break;
            default:
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
                break;
        }
    }
			
}
