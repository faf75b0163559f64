/*
 * Downloads AssetsVersionConfig.txt from the game's static URL on a coroutine and stores its text
 * in ConfigManager under "AssetsVersionConfig"; a download error is logged instead. The
 * localization download signal is dispatched either way, so the next step runs whether or not the
 * config arrived.
 */
using System.Collections;
using strange.extensions.command.impl;
using rot.main.datamanager;
using UnityEngine;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.signals;

public class LoadAssetsVersionConfigCmd : Command
{
    [Inject]
    public WaitResponseManager waitResponseManager { get; set; }

    [Inject]
    public DownloadLocalizationSignal downloadLocalizationSignal { get; set; }

    public override void Execute()
    {
        RotCoroutiner.StartCoroutine(Load());
    }

    private IEnumerator Load()
    {
        string gameStaticUrl = Service.Get<GameStaticData>().GetStaticUrl();
        // A separator is added only when missing: "base" becomes "base/AssetsVersionConfig.txt"
        // and "base/" is not doubled.
        string s = gameStaticUrl.EndsWith("/") ? string.Empty : "/";
        string url = Service.Get<GameStaticData>().GetStaticUrl() + s + "AssetsVersionConfig.txt";
        WWW www = new WWW(url);
        while (!www.isDone)
        {
            yield return null;
        }
        if (string.IsNullOrEmpty(www.error))
        {
            Service.Get<ConfigManager>().MapValue("AssetsVersionConfig", www.text);
        }
        else
        {
            GameLog.LogError("Assets Version Config Error: " + www.error);
        }
        downloadLocalizationSignal.Dispatch();
    }
}
