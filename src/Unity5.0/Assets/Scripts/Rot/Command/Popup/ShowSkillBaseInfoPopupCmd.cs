
public class ShowSkillBaseInfoPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowSkillBaseInfoParameter parameter { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/SkillBaseInfoPopup";
	}

	protected override string GetInjectName()
	{
		return "SkillBaseInfoPopup";
	}

	protected override PopupCamera GetCamera()
	{
		return PopupCamera.UI_3;
	}

	public override void Execute()
	{
		SkillBaseInfoPopup popup = GetInstance<SkillBaseInfoPopup>();
		popup.Show(parameter);
	}
}
