/*
 * Shows the friend popup with no arguments, built from the FriendPopup prefab path under the
 * FriendPopup inject name.
 */
using UnityEngine;

using rot.command;
using rot.main.view;

public class ShowFriendPopupCmd : BaseShowPopupCmd {

    public ShowFriendPopupCmd() {
    }

    public override void Execute()
    {
        FriendPopup popup = (FriendPopup)GetInstance<FriendPopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/FriendPopup";
    }

    protected override string GetInjectName()
    {
        return "FriendPopup";
    }
}
