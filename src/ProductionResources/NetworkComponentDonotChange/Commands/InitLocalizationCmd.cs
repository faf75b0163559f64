/*
 * Loads the Config/Localization text asset from Resources and passes it to Localization.LoadCSV
 * with false as the second argument.
 */
using UnityEngine;

using strange.extensions.command.impl;

public class InitLocalizationCmd : Command
{
    private const string ENGLISH = "English";
    private const string VIETNAM = "Vietnam";

    public InitLocalizationCmd()
    {

    }

    public override void Execute()
    {
        var costObject = Resources.Load<TextAsset>("Config/Localization");
        Localization.LoadCSV(costObject, false);
    }



}
