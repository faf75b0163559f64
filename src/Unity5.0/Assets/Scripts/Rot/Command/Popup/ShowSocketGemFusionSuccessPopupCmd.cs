using drataTo.Utils.Core;

// The gem a fusion made (by collect id), shown over the fusion popup.
public class ShowSocketGemFusionSuccessPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public int gemCollectId { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/SocketGem/SocketGemFusionSuccessPopup";
	}

	protected override string GetInjectName()
	{
		return InjectName.SOCKET_GEM_FUSION_SUCCESS_POPUP;
	}

	protected override PopupCamera GetCamera()
	{
		return PopupCamera.UI_3;
	}

	public override void Execute()
	{
		GemCollectData gem = Service.Get<UserCollectData>().GetGemCollectData(gemCollectId);
		if (gem == null)
		{
			return;
		}
		SoundManager.Get().PlaySfx(UISfx.SHOW_POPUP);
		SocketGemInfoPopup popup = GetInstance<SocketGemInfoPopup>();
		popup.Show(gem, null);
	}
}
