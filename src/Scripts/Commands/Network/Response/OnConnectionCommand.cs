/*
 * Reacts to the result of a connection attempt. On success it sends the login request directly for
 * guest logins or when the prepare-data check flag is off; otherwise it clears that flag, clears
 * the login wait and asks the server to check user data. On failure it clears the login wait and
 * shows a cannot-connect popup whose reconnect button dispatches the relogin signal.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.login;
using strange.extensions.command.impl;
using UnityEngine;

public class OnConnectionCommand : Command
{
    [Inject]
    public bool success
    {
        get;
        set;
    }

    [Inject]
    public WaitResponseManager WaitResponseManager { get; set; }

    public override void Execute()
    {
        var userName = Service.Get<LoginDataManager>().userName;
        var password = Service.Get<LoginDataManager>().password;
        var loginType = Service.Get<LoginDataManager>().LoginTypeSelectBeforeLoginYoyo;

        DLog.Log("OnConnectionCommand: success: " + success + "  " + loginType);

        if (success)
        {
            if (loginType == LoginType.Guest || !Service.Get<GameStaticData>().isCheckPrepareDataLogin)
            {
                Service.Get<SignalManager>().sendLoginSignal.Dispatch(Service.Get<LoginDataManager>().GetLoginParameter());
            }
            else
            {
                // Clearing the flag means the next successful connection sends the login directly.
                Service.Get<GameStaticData>().isCheckPrepareDataLogin = false;
                WaitResponseManager.OnServerResponse(WaitResponseManager.LOGIN);
                Service.Get<SignalManager>().sendCheckUserDataSignal.Dispatch();
            }
        }
        else
        {
            WaitResponseManager.OnServerResponse(WaitResponseManager.LOGIN);
            EventDelegate eventDelegate = new EventDelegate(() =>
            {
                Service.Get<SignalManager>().reLoginSignal.Dispatch();
            });

            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.CANT_CONNECT_SERVER, LocalizationText.RE_CONNECT, eventDelegate, ErrorPopupPriority.DEFAULT));
        }
    }
}
