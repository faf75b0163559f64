/*
 * Opens the enhance confirm popup. GetInstance from BaseShowPopupCmd returns the popup, which is
 * cast and shown with no arguments. The prefab path comes from GetAssetPath, and the inject name
 * is empty.
 */
using strange.extensions.context.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;

using rot.main.datamanager;
using rot.main.command;
using rot.main.mediator;

public class ShowEnhanceConfirmPopupCmd : BaseShowPopupCmd {
    
    public ShowEnhanceConfirmPopupCmd()
    {

    }

    public override void Execute()
    {
        EnhanceConfirmPopup popup = (EnhanceConfirmPopup)GetInstance<EnhanceConfirmPopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/EnhanceConfirmPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
