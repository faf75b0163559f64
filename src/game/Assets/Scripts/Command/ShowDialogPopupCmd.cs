/*
 * Opens the dialog popup and passes the injected DialogInfos to Show as is. The overrides supply
 * the prefab path and inject name.
 */
using strange.extensions.signal.impl;
using rot.config;

public class ShowDialogPopupCmd : BaseShowPopupCmd
{
	[Inject]
    public DialogInfos dialogInfos { get; set; }

    public override void Execute()
    {
        DialogPopup popup = GetInstance<DialogPopup>();
        popup.Show(dialogInfos);
    }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/DialogPopup";
	}

	protected override string GetInjectName()
	{
		return "DialogPopup";
	}
}
