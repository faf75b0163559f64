using strange.extensions.command.impl;

// Fades the screen in or out over the duration, then runs onFinish.
public class ShowFadeScreenPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public bool isFadeIn { get; set; }

	[Inject]
	public float duration { get; set; }

	[Inject]
	public EventDelegate onFinish { get; set; }

	public override void Execute()
	{
		FadeScreenPopup popup = GetInstance<FadeScreenPopup>();
		popup.Show(isFadeIn, duration, onFinish);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/FadeScreenPopup";
	}

	protected override string GetInjectName()
	{
		return "FadeScreenPopup";
	}

	protected override PopupCamera GetCamera()
	{
		return PopupCamera.UI_4;
	}
}
