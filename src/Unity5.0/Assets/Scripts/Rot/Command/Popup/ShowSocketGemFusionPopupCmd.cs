
public class ShowSocketGemFusionPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public int[] materials { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/SocketGem/SocketGemFusionPopup";
	}

	protected override string GetInjectName()
	{
		return InjectName.SOCKET_GEM_FUSION_POPUP;
	}

	public override void Execute()
	{
		SocketGemFusionPopup popup = GetInstance<SocketGemFusionPopup>();
		popup.Show(materials);
	}
}
