using strange.extensions.mediation.impl;

public class CombineInventoryItemMediator : Mediator
{
	[Inject]
	public CombineInventoryItemView view { get; set; }

	[Inject]
	public AddCombineMaterialSignal addCombineMaterialSignal { get; set; }

	public override void OnRegister()
	{
		addCombineMaterialSignal.AddListener(view.OnAddMaterial);
	}

	public override void OnRemove()
	{
		addCombineMaterialSignal.RemoveListener(view.OnAddMaterial);
	}

	private void OnDestroy()
	{
		OnRemove();
	}
}
