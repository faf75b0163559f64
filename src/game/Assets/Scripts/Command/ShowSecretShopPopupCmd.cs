using strange.extensions.command.impl;

// The secret shop; its purchases' and resets' answers find it by the name SecretShop.
public class ShowSecretShopPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		SecretShopPopup popup = GetInstance<SecretShopPopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Shop/SecretShopPopup";
	}

	protected override string GetInjectName()
	{
		return "SecretShop";
	}
}
