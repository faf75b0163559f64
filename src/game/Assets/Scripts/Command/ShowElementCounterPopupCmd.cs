using strange.extensions.command.impl;

// Which element beats which.
public class ShowElementCounterPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		ElementCounterPopup popup = GetInstance<ElementCounterPopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ElementCounterPopup";
	}

	protected override string GetInjectName()
	{
		return "ElementCounterPopup";
	}
}
