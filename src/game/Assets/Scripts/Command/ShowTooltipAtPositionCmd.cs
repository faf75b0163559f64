using strange.extensions.command.impl;

// A short text beside a widget (or at an offset), hidden after a delay or a tap.
public class ShowTooltipAtPositionCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowTooltipAtPositionParameter parameter { get; set; }

	public override void Execute()
	{
		TooltipAtPosition popup = GetInstance<TooltipAtPosition>();
		popup.Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/TooltipAtPosition";
	}

	protected override string GetInjectName()
	{
		return "TooltipAtPosition";
	}

	protected override PopupCamera GetCamera()
	{
		return PopupCamera.UI_4;
	}
}
