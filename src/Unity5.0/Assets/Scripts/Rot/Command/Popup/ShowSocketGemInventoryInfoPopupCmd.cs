using drataTo.Utils.Core;

// The info of a gem picked in the socket-gem inventory (by collect id).
public class ShowSocketGemInventoryInfoPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public int gemCollectId { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/SocketGem/SocketGemInfoPopup";
	}

	protected override string GetInjectName()
	{
		return "SocketGemInventoryInfoPopup";
	}

	public override void Execute()
	{
		GemCollectData gem = Service.Get<UserCollectData>().GetGemCollectData(gemCollectId);
		if (gem == null)
		{
			return;
		}
		SocketGemInfoPopup popup = GetInstance<SocketGemInfoPopup>();
		popup.Show(gem, null);
	}
}
