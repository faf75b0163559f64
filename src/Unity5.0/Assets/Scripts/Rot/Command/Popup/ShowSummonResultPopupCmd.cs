
public class ShowSummonResultPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public SummonHeroResultParameter parameter { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/SummonResultPopup";
	}

	protected override string GetInjectName()
	{
		return "SummonResultPopup";
	}

	public override void Execute()
	{
		SummonResultPopup popup = GetInstance<SummonResultPopup>();
		popup.Show(parameter);
	}
}
