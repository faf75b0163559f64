
public class ShowSocketGemPlacePopupCmd : BaseShowPopupCmd
{
	[Inject]
	public int gemId { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/SocketGem/SocketGemPlacePopup";
	}

	protected override string GetInjectName()
	{
		return "SocketGemPlacePopup";
	}

	public override void Execute()
	{
		SocketGemPlacePopup popup = GetInstance<SocketGemPlacePopup>();
		popup.Show(gemId);
	}
}
