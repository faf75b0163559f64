/*
 * Recomputes EnhanceStatsView's stat preview whenever the selected enhance materials change, and
 * removes that listener on removal or destroy.
 */
using rot.main.signals;
using strange.extensions.mediation.impl;

public class EnhanceStatsMediator : Mediator
{
	[Inject]
	public EnhanceStatsView view { get; set; }
	
	[Inject]
	public UpdateEnhanceMaterialViewSignal updateEnhanceMaterialViewSignal { get; set; }
	
	public override void OnRegister()
	{
        updateEnhanceMaterialViewSignal.AddListener(view.UpdateData);
	}
	
	public override void OnRemove()
	{
		updateEnhanceMaterialViewSignal.RemoveListener(view.UpdateData);
    }
    
    void OnDestroy()
    {
        OnRemove();
    }
}
