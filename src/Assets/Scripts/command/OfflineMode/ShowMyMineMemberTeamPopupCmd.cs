/*
 * Shows the popup for a mine's member team, loaded from
 * GUIPrefabs/OfflineMode/MyMineMemberTeamPopup with an empty inject name, and passes it the
 * injected parameter.
 */
using UnityEngine;

public class ShowMyMineMemberTeamPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public ShowMyMineMemberParameter parameter { set; get; }

    public override void Execute()
    {
        MyMineMemberTeamPopup clone = GetInstance<MyMineMemberTeamPopup>();
        clone.Show(parameter);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/OfflineMode/MyMineMemberTeamPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
