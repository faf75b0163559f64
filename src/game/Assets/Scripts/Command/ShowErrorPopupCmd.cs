/*
 * Shows the error popup on the UI_4 camera. It unpacks the injected ErrorPopupParameter into
 * content, button text, callback and priority for the popup's Show.
 */
using strange.extensions.command.impl;

public class ShowErrorPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ErrorPopupParameter parameter { get; set; }

	public override void Execute()
	{
		var popup = GetInstance<ErrorPopup>();
		popup.Show (parameter.content, parameter.btnContent, parameter.callback, parameter.priority);
	}

	protected override string GetAssetPath() 
	{
		return "GUIPrefabs/Popup/ErrorPopup"; 
	}

	protected override string GetInjectName() 
	{
		return "ErrorPopup";
	}

	protected override PopupCamera GetCamera() 
	{
		return PopupCamera.UI_4;
	}
}
