using strange.extensions.command.impl;

// The player's VIP level went up (a turn of the popup notify queue).
public class ShowVipPromotionGiftPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowPopupNotifyParameter parameter { get; set; }

	public override void Execute()
	{
		VipPromotionGiftPopup popup = GetInstance<VipPromotionGiftPopup>();
		popup.Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/VIP/VipPromotionGiftPopup";
	}

	protected override string GetInjectName()
	{
		return "VipPromotionGiftPopup";
	}
}
