using strange.extensions.command.impl;

// The VIP gifts of each VIP level.
public class ShowVIPGiftPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		VIPGiftPopup popup = GetInstance<VIPGiftPopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/VIP/VIPGiftPopup";
	}

	protected override string GetInjectName()
	{
		return InjectName.VIP_GIFT_POPUP;
	}
}
