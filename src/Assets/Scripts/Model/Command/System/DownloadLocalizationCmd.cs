using System.Collections;
using strange.extensions.command.impl;
using UnityEngine;
using drataTo.Utils;
using drataTo.Utils.Core;

// Part of logging in: takes the server's localization text (from the static files, when the dev tools allow it) over the
// built-in one, then marks the localization step done for LoginRequirementCompleteCmd. A failed download keeps the built-in text.
public class DownloadLocalizationCmd : Command
{
	private const string FILE_NAME = "Localization.csv";

	[Inject]
	public LoginRequirementCompleteSignal loginRequirementCompleteSignal { get; set; }

	public override void Execute()
	{
		if (ScriptableObjectData.devTools != null && !ScriptableObjectData.devTools.enableLoadLocalizationFromServer)
		{
			Finish();
			return;
		}
		Retain();
		RotCoroutiner.StartCoroutine(Load());
	}

	private IEnumerator Load()
	{
		string staticUrl = Service.Get<GameStaticData>().GetStaticUrl();
		string s = staticUrl.EndsWith("/") ? string.Empty : "/";
		WWW www = new WWW(staticUrl + s + FILE_NAME);
		while (!www.isDone)
		{
			yield return null;
		}
		if (string.IsNullOrEmpty(www.error) && !string.IsNullOrEmpty(www.text))
		{
			Localization.LoadCSV(www.text, true);
			LocalizationText.Update();
		}
		else
		{
			GameLog.LogError("Localization download error: " + www.error);
		}
		Finish();
		Release();
	}

	private void Finish()
	{
		Service.Get<GameStaticData>().finishDownloadLocalization = true;
		loginRequirementCompleteSignal.Dispatch();
	}
}
