/*
 * Shows the start-game container popup, giving the popup command base its prefab path, an empty
 * inject name and the UI_2 camera.
 */
using strange.extensions.command.impl;

public class ShowStartGameContainerCmd : BaseShowPopupCmd
{
    public override void Execute()
    {
        StartGameContainer popup = GetInstance<StartGameContainer>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/StartGameContainer";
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
