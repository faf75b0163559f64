
public class ShowSocketGemAddedInfoPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowSocketGemAddedInfoParameters parameter { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/SocketGem/SocketGemAddedInfoPopup";
	}

	protected override string GetInjectName()
	{
		return "SocketGemAddedInfoPopup";
	}

	public override void Execute()
	{
		SocketGemAddedInfoPopup popup = GetInstance<SocketGemAddedInfoPopup>();
		popup.Show(parameter);
	}
}
