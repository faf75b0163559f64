// A socket gem's stats and option, in a popup of its own.
public class ShowSocketGemInfoPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public GemCollectData gem { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/SocketGem/SocketGemInfoPopup";
	}

	protected override string GetInjectName()
	{
		return "SocketGemInfoPopup";
	}

	public override void Execute()
	{
		SocketGemInfoPopup popup = GetInstance<SocketGemInfoPopup>();
		popup.Show(gem, null);
	}
}
