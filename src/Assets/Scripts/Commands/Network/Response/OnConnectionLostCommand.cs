/*
 * Handles a lost server connection. It turns off hot time and logs the error; unless the error
 * text contains manual, it shows a connection-lost popup, stops any tutorial and saves the popup
 * parameters. The popup's OK action unpauses game time, leaves battle if an entity world exists,
 * and opens the sign-in screen.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using strange.extensions.command.impl;
using UnityEngine;

public class OnConnectionLostCommand : Command
{
    [Inject]
    public string error { get; set; }

    public override void Execute()
    {
        Service.Get<HotTimeManager>().Enable = false;
        DLog.Log("connection lost, error: " + error);
        EventDelegate eventDelegate = new EventDelegate(() =>
        {
            Service.Get<SignalManager>().pauseGameTimeSignal.Dispatch(false);
            if (Service.Get<Artemis.EntityWorld>() != null)
            {
                Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
            }

            Service.Get<SignalManager>().openLoadingScreenSignal.Dispatch("SigninScreen");
        });

        // Any error text containing manual shows no popup and does not stop the tutorial.
        if (error.Contains("manual"))
        {
            var serverData = Service.Get<LoginDataManager>().GetCurrentSelectServer();
        }
        else
        {
            var errorMessage = GetError();
            var errorPopupParamer = new ErrorPopupParameter(errorMessage, LocalizationText.OK_UPCASE, eventDelegate, ErrorPopupPriority.CONNECTION_LOST);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(errorPopupParamer);
            Service.Get<TutorialManager>().ForceStopTutorial();

            // The same parameter that was just shown is also saved through this signal.
            Service.Get<SignalManager>().saveConnectionLostParameterSignal.Dispatch(errorPopupParamer);
        }
    }

    string GetError()
    {
        string errorMessage;

        // Matches the whole string exactly and case-sensitively, so Kick or kick-timeout fall
        // through to the generic message.
        switch (error)
        {
            case "ban":
                errorMessage = LocalizationText.CONNECTION_LOST_BAN;
                break;
            case "kick":
                errorMessage = LocalizationText.CONNECTION_LOST_KICK;
                break;
            case "idle":
                errorMessage = LocalizationText.CONNECTION_LOST_IDLE;
                break;
            default:
                errorMessage = LocalizationText.CONNECTION_LOST;
                break;
        }

        return errorMessage;
    }
}
