using strange.extensions.mediation.impl;

public class OfflineModeLogMediator : Mediator
{
	[Inject]
	public OfflineModeLogView view { get; set; }

	[Inject]
	public UpdateOfflineModeLogSignal updateOfflineModeLogSignal { get; set; }

	public override void OnRegister()
	{
		updateOfflineModeLogSignal.AddListener(view.Refresh);
	}

	public override void OnRemove()
	{
		updateOfflineModeLogSignal.RemoveListener(view.Refresh);
	}

	private void OnDestroy()
	{
		OnRemove();
	}
}
