using drataTo.Utils;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;

public class OpenUrlDownloadAppCmd : Command
{
    public override void Execute()
    {
        EventDelegate proceedCallback = new EventDelegate((delegate()
        {
            Application.OpenURL(GetUrl());
        }));
        Service.Get<rot.main.datamanager.SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(rot.net.ErrorCode.INVALID_CLIENT_VERSION.ToString()), LocalizationText.OK, proceedCallback));
    }

    string GetUrl()
    {
        if (!Service.IsSet<FetchServerResponse>() || Service.Get<FetchServerResponse>() == null)
        {
            return string.Empty;
        }
        GameServerBootstrap bootstrap = Service.Get<FetchServerResponse>().data.bootstrap;

#if UNITY_ANDROID
        return bootstrap.androidUrl;
#else
		return bootstrap.iosUrl;
#endif
    }
}
