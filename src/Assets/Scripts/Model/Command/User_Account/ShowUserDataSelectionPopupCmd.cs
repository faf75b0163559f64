/*
 * Shows the user data selection popup with the injected prompt data array, supplying the popup
 * command base with its prefab path and an empty inject name.
 */
using strange.extensions.command.impl;

public class ShowUserDataSelectionPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public PromptData[] promptDatas { get; set; }

    public override void Execute()
    {
        UserDataSelectionPopup popup = GetInstance<UserDataSelectionPopup>();
        popup.Show(promptDatas);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/UserDataSelectionPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
