using System.Collections.Generic;

public class ShowUpgradeConfirmPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ConfirmPopupParameter parameter { get; set; }

	[Inject]
	public HeroCollectData hero { get; set; }

	[Inject]
	public List<HeroCollectData> materials { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/UpgradeConfirmPopup";
	}

	protected override string GetInjectName()
	{
		return "UpgradeConfirmPopup";
	}

	protected override PopupCamera GetCamera()
	{
		return PopupCamera.UI_3;
	}

	public override void Execute()
	{
		UpgradeConfirmPopup popup = GetInstance<UpgradeConfirmPopup>();
		popup.Show(parameter, hero, materials);
	}
}
