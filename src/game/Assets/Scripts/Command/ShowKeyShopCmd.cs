using strange.extensions.command.impl;

// The merchant: keys, raid tickets and gold for gems.
public class ShowKeyShopCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		MerchantShopPopup popup = GetInstance<MerchantShopPopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Shop/MerchantShopPopup";
	}

	protected override string GetInjectName()
	{
		return "MerchantShopPopup";
	}
}
