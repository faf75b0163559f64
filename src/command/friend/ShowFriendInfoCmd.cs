/*
 * Opens the friend info popup for the injected FriendData. It also passes on the injected back
 * delegate, which the popup receives alongside the friend data.
 */
using UnityEngine;

using rot.command;
using rot.main.datamanager;

public class ShowFriendInfoCmd : BaseShowPopupCmd {

    [Inject]
    public FriendData friendData {get;set;}

    [Inject]
    public EventDelegate backDelegate {get;set;}

    public ShowFriendInfoCmd()
    {
    }

    public override void Execute()
    {
        FriendInfoPopup popup = (FriendInfoPopup)GetInstance<FriendInfoPopup>();
        popup.Show(friendData, this.backDelegate);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Friend/FriendInfoPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
