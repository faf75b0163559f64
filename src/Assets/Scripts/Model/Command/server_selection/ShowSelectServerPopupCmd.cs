/*
 * Shows the server selection popup with no arguments, giving the popup command base the prefab
 * path, an empty inject name and the UI_2 camera.
 */
using strange.extensions.command.impl;

public class ShowSelectServerPopupCmd : BaseShowPopupCmd
{
    public override void Execute()
    {
        SelectServerPopup popup = GetInstance<SelectServerPopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/SelectServerPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

    protected override PopupCamera GetCamera()
    {
        return PopupCamera.UI_2;
    }
}
