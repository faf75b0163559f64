/*
 * Shows the mine plunder popup, loaded from GUIPrefabs/OfflineMode/MyMinePlunderPopup with an
 * empty inject name and no arguments.
 */
using UnityEngine;

public class ShowMyMinePlunderPopupCmd : BaseShowPopupCmd
{
    public override void Execute()
    {
        MyMinePlunderPopup clone = GetInstance<MyMinePlunderPopup>();
        clone.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/OfflineMode/MyMinePlunderPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
