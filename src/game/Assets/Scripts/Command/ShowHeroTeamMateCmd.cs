/*
 * Opens the hero team-mate popup for the injected hero collect ID. The prefab path and inject name
 * both use the HeroTeamMatePopup name.
 */
using rot.main.communicate;
using rot.command.dispatchsignal;
using drataTo.Utils.Core;
using UnityEngine;

public class ShowHeroTeamMateCmd : BaseShowPopupCmd
{
    [Inject]
    public int heroCollectID { get; set; }

    public override void Execute()
    {
        var popup = GetInstance<HeroTeamMatePopup>();
        popup.Show(heroCollectID);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/HeroTeamMatePopup";
    }

    protected override string GetInjectName()
    {
        return "HeroTeamMatePopup";
    }
}
