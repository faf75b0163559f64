using strange.extensions.command.impl;

// Shows the waiting popup (its spinner after the delay) while a request is out, and hides it when the answers are in.
public class ShowWaitingResponsePopupCmd : BaseShowPopupCmd
{
	[Inject]
	public bool isShow { get; set; }

	[Inject]
	public float delay { get; set; }

	public override void Execute()
	{
		if (isShow)
		{
			WaitingResponsePopup popup = GetInstance<WaitingResponsePopup>();
			popup.Show(delay);
			return;
		}
		if (injectionBinder.GetBinding<WaitingResponsePopup>(GetInjectName()) == null)
		{
			return;
		}
		WaitingResponsePopup shown = injectionBinder.GetInstance<WaitingResponsePopup>(GetInjectName());
		if (shown != null)
		{
			shown.OnReceiveResponse();
		}
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/WaitingResponsePopup";
	}

	protected override string GetInjectName()
	{
		return "WaitingResponsePopup";
	}

	protected override PopupCamera GetCamera()
	{
		return PopupCamera.UI_4;
	}
}
