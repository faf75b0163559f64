/*
 * Shows the terms-of-service popup and hands it the injected onAccept action; the popup command
 * base gets the prefab path and an empty inject name.
 */
using strange.extensions.command.impl;

public class ShowTermOfServicePopupCmd : BaseShowPopupCmd
{
    [Inject]
    public System.Action onAccept { get; set; }

    public override void Execute()
    {
        TermOfServicePopup popup = GetInstance<TermOfServicePopup>();
        popup.Show(onAccept);
    }
   
    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/TermOfServicePopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
