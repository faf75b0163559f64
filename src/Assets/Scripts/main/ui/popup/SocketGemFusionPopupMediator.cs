using rot.main.signals;
using strange.extensions.mediation.impl;

public class SocketGemFusionPopupMediator : Mediator
{
	[Inject]
	public SocketGemFusionPopup view { get; set; }

	[Inject]
	public UpdateSocketGemFusionMaterialSignal updateSocketGemFusionMaterialSignal { get; set; }

	[Inject]
	public OnFusionSocketGemSuccessSignal onFusionSocketGemSuccessSignal { get; set; }

	public override void OnRegister()
	{
		updateSocketGemFusionMaterialSignal.AddListener(view.UpdateMaterials);
		onFusionSocketGemSuccessSignal.AddListener(view.OnFusionSuccess);
	}

	public override void OnRemove()
	{
		updateSocketGemFusionMaterialSignal.RemoveListener(view.UpdateMaterials);
		onFusionSocketGemSuccessSignal.RemoveListener(view.OnFusionSuccess);
	}

	private void OnDestroy()
	{
		OnRemove();
	}
}
