using strange.extensions.mediation.impl;

public class OfflineModeMediator : Mediator
{
	[Inject]
	public OfflineModePopup view { get; set; }

	[Inject]
	public UpdateOfflineModeLogSignal updateOfflineModeLogSignal { get; set; }

	public override void OnRegister()
	{
		updateOfflineModeLogSignal.AddListener(view.UpdateLogNotice);
	}

	public override void OnRemove()
	{
		updateOfflineModeLogSignal.RemoveListener(view.UpdateLogNotice);
	}

	private void OnDestroy()
	{
		OnRemove();
	}
}
