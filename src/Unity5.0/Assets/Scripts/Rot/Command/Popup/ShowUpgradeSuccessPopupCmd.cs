
public class ShowUpgradeSuccessPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowUpgradeSuccessParameter parameter { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/UpgradeSuccessPopup";
	}

	protected override string GetInjectName()
	{
		return "UpgradeSuccessPopup";
	}

	public override void Execute()
	{
		UpgradeSuccessPopup popup = GetInstance<UpgradeSuccessPopup>();
		popup.Show(parameter);
	}
}
