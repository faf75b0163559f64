using strange.extensions.command.impl;

// The rules of the VIP gifts.
public class ShowVIPGiftRulePopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		VIPGiftRulePopup popup = GetInstance<VIPGiftRulePopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/VIP/VIPGiftRulePopup";
	}

	protected override string GetInjectName()
	{
		return InjectName.VIP_GIFT_RULE_POPUP;
	}
}
