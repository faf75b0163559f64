/*
 * Connects EnhanceExpView to three signals. A material change redraws the exp preview, and a
 * material reset reloads the view from stored data. The exp-activated signal, which EnhanceView
 * dispatches after its consume effects finish, starts the exp bar animation. All listeners are
 * removed in OnRemove, which also runs on destroy.
 */
using rot.main.signals;
using strange.extensions.mediation.impl;

public class EnhanceExpMediator : Mediator
{
	[Inject]
	public EnhanceExpView view { get; set; }
	
	[Inject]
	public UpdateEnhanceMaterialViewSignal updateEnhanceMaterialViewSignal { get; set; }

    [Inject]
    public ResetEnhanceMaterialSignal resetEnhanceMaterialSignal { get; set; }

    [Inject]
    public OnEnhanceExpActivatedSignal onEnhanceExpActivatedSignal { get; set; }
    
	public override void OnRegister() {
		updateEnhanceMaterialViewSignal.AddListener(view.OnChangeMaterial);
		resetEnhanceMaterialSignal.AddListener(view.Show);
        onEnhanceExpActivatedSignal.AddListener(view.OnEnhanceSuccess);
	}
	
	public override void OnRemove() {
		updateEnhanceMaterialViewSignal.RemoveListener(view.OnChangeMaterial);
		resetEnhanceMaterialSignal.RemoveListener(view.Show);
		onEnhanceExpActivatedSignal.RemoveListener(view.OnEnhanceSuccess);
	}

	private void OnDestroy()
	{
		OnRemove();
	}
}
