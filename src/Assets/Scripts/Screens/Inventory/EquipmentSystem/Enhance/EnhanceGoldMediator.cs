/*
 * Refreshes EnhanceGoldView's fee label whenever the enhance gold update signal is dispatched.
 */
using rot.main.signals;
using strange.extensions.mediation.impl;

public class EnhanceGoldMediator : Mediator
{
	[Inject]
	public EnhanceGoldView view { get; set; }
	
	[Inject]
	public UpdateEnhanceGoldViewSignal updateEnhanceGoldViewSignal { get; set; }
	
	public override void OnRegister() {
		updateEnhanceGoldViewSignal.AddListener(view.UpdateData);
	}
	
	public override void OnRemove() {
		updateEnhanceGoldViewSignal.RemoveListener(view.UpdateData);
	}
}
