/*
 * Gets a TowerBriefingPopup instance through the base show-popup command, using the prefab path
 * and empty inject name given here, and shows it.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class ShowTowerBriefingPopupCommand : BaseShowPopupCmd
{
    public override void Execute()
    {
        TowerBriefingPopup popup = GetInstance<TowerBriefingPopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/TowerBriefingPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
