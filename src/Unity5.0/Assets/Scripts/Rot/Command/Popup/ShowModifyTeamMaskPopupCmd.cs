
public class ShowModifyTeamMaskPopupCmd : BaseShowPopupCmd
{

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ModifyTeamMaskPopup";
	}

	protected override string GetInjectName()
	{
		return "ModifyTeamMaskPopup";
	}

	public override void Execute()
	{
		ModifyTeamMaskPopup popup = GetInstance<ModifyTeamMaskPopup>();
		popup.Show();
	}
}
