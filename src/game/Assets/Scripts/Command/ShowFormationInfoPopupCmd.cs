using strange.extensions.command.impl;

// The formations of the arena team and their buffs.
public class ShowFormationInfoPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		FormationInfoPopup popup = GetInstance<FormationInfoPopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/FormationInfoPopup";
	}

	protected override string GetInjectName()
	{
		return "FormationInfoPopup";
	}
}
