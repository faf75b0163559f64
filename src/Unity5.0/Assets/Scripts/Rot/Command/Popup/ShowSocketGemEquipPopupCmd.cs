
public class ShowSocketGemEquipPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowSocketGemEquipParameters parameter { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/SocketGem/SocketGemEquipPopup";
	}

	protected override string GetInjectName()
	{
		return "SocketGemEquipPopup";
	}

	public override void Execute()
	{
		SocketGemEquipPopup popup = GetInstance<SocketGemEquipPopup>();
		popup.Show(parameter);
	}
}
