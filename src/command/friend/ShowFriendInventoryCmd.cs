using rot.command;

// Shows the visited player's heroes (MainScreenVisit's inventory button).
public class ShowFriendInventoryCmd : BaseShowPopupCmd
{
    public override void Execute()
    {
        FriendInventoryPopup popup = GetInstance<FriendInventoryPopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Friend/FriendInventoryPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
