using strange.extensions.command.impl;

// Asks whether to enhance the selected formation (its cost and the next level's buff).
public class ShowFormationEnhanceConfirmPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		FormationEnhanceConfirmPopup popup = GetInstance<FormationEnhanceConfirmPopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/FormationEnhanceConfirmPopup";
	}

	protected override string GetInjectName()
	{
		return "FormationEnhanceConfirmPopup";
	}
}
