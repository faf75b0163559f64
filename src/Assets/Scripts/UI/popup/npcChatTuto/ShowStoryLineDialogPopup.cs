// Shows a tutorial or story line's dialog line (bound to ShowStoryLineDialogSignal).
public class ShowStoryLineDialogPopup : BaseShowPopupCmd
{
	[Inject]
	public ShowDialogParameter parameter { get; set; }

	public override void Execute()
	{
		StoryLineDialogPopup popup = GetInstance<StoryLineDialogPopup>();
		popup.Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/StoryLineDialogPopup";
	}

	protected override string GetInjectName()
	{
		return "StoryLineDialogPopup";
	}

	protected override PopupCamera GetCamera()
	{
		return PopupCamera.UI_3;
	}
}
