using rot.main.signals;
using strange.extensions.mediation.impl;

// The hero being equipped follows the hero picked, and its slots glow when an equipment is set to be put on.
public class EquipmentHeroSelectMediator : Mediator
{
	[Inject]
	public EquipmentHeroSelectView view { get; set; }

	[Inject]
	public OnChangeEquipmentSelectHeroSignal onChangeEquipmentSelectHeroSignal { get; set; }

	[Inject]
	public OnSetEquipEquipmentSignal onSetEquipEquipmentSignal { get; set; }

	public override void OnRegister()
	{
		onChangeEquipmentSelectHeroSignal.AddListener(view.UpdateData);
		onSetEquipEquipmentSignal.AddListener(view.PlayEffect);
	}

	public override void OnRemove()
	{
		onChangeEquipmentSelectHeroSignal.RemoveListener(view.UpdateData);
		onSetEquipEquipmentSignal.RemoveListener(view.PlayEffect);
	}

	private void OnDestroy()
	{
		OnRemove();
	}
}
