/*
 * Handles a failed login by hiding the input blocker, clearing the login wait and then routing by
 * error code. A client-version error opens the app download link. A user-data selection error
 * parses the message into PromptData entries for a selection popup. A user-data read error parses
 * them, marks each as SocialNetwork and sends them to the outgame read signal. Any other code
 * shows a localized popup whose OK reopens the platform chooser, and the chosen user-data source
 * is cleared in every case.
 */
using LitJson2;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using strange.extensions.command.impl;
using UnityEngine;

public class OnLoginErrorCommand : Command
{
    [Inject]
    public int errorCode { get; set; }

    [Inject]
    public string errorMsg { get; set; }

    [Inject]
    public WaitResponseManager WaitResponseManager { get; set; }

    [Inject]
    public OnReadSimplifiedUserDataOutgameSignal onReadSimplifiedUserDataOutgameSignal { get; set; }

    public override void Execute()
    {
        DLog.Log("OnLoginErrorCommand, error code: " + errorCode + " errorMsg: " + errorMsg);
        Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
        WaitResponseManager.OnServerResponse(WaitResponseManager.LOGIN);
        // A code with no matching enum member still casts; its ToString is then the number, which
        // becomes the localization key below.
        var error = (rot.net.ErrorCode) errorCode;
        var isErrorNeedTranslate = true;
        switch (error)
        {
            case rot.net.ErrorCode.INVALID_CLIENT_VERSION:
                isErrorNeedTranslate = false;
                Service.Get<SignalManager>().openUrlDownloadAppSignal.Dispatch();
                break;
            case rot.net.ErrorCode.USERDATA_SELECTION:
                var json = processTextJson(error.ToString(), errorMsg);
                var userDataSelectionObject = JsonMapper.ToObject<PromptData[]>(json);
                isErrorNeedTranslate = false;

                Service.Get<SignalManager>().showUserDataSelectionPopupSignal.Dispatch(userDataSelectionObject);
                break;
            case rot.net.ErrorCode.USERDATA_READ:
                json = processTextJson(error.ToString(), errorMsg);
                userDataSelectionObject = JsonMapper.ToObject<PromptData[]>(json);

                if (userDataSelectionObject.Length > 0)
                {
                    for (int i = 0; i < userDataSelectionObject.Length; i++)
                    {
                        userDataSelectionObject[i].source = UserDataSource.SocialNetwork.ToString();
                    }
                }

                onReadSimplifiedUserDataOutgameSignal.Dispatch(userDataSelectionObject);
                isErrorNeedTranslate = false;
                break;
        }
        
        if (isErrorNeedTranslate)
        {
            EventDelegate eventDelegate = new EventDelegate(() =>
            {
                Service.Get<SignalManager>().showChoosePlatformPopupSignal.Dispatch();
            });
            var errorMessage = Localization.Get(error.ToString());
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(errorMessage, LocalizationText.OK, eventDelegate, ErrorPopupPriority.DEFAULT));
        }

        //Reset
        Service.Get<LoginDataManager>().selectUserDataSource = null;
    }

    string processTextJson(string param, string errorMsg)
    {
        // Removes every occurrence of the code name plus a colon, then leading spaces, leading
        // quotes and trailing quotes; for example, USERDATA_READ: '[{...}]' with param
        // USERDATA_READ becomes [{...}].
        return errorMsg.Replace(param + ":", string.Empty).TrimStart(System.Convert.ToChar(" ")).TrimStart(System.Convert.ToChar("'")).TrimEnd(System.Convert.ToChar("'"));
    }
}
