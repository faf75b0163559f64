/*
 * Shows the mine progress popup, loaded from GUIPrefabs/OfflineMode/MyMineProgressPopup with an
 * empty inject name and no arguments.
 */
using UnityEngine;

public class ShowMyMineProgressPopupCmd : BaseShowPopupCmd
{
    public override void Execute()
    {
        MyMineProgressPopup clone = GetInstance<MyMineProgressPopup>();
        clone.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/OfflineMode/MyMineProgressPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
