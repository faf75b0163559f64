/*
 * Keeps the details panel hidden until it is shown and hides it again whenever an equip change is
 * signalled.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class EquipmentDetailsPanelMediator : Mediator
{
	[Inject]
	public EquipmentDetailsPanel view { get; set; }

    [Inject]
    public rot.main.signals.OnSetEquipEquipmentSignal onSetEquipEquipmentSignal { get; set; }

	public override void OnRegister()
	{
		onSetEquipEquipmentSignal.AddListener(Check);

		// Starts hidden; the panel appears only through an explicit Show.
		NGUITools.SetActive(this.gameObject, false);
	}
	
	public override void OnRemove()
    {
		onSetEquipEquipmentSignal.RemoveListener(Check);
	}

	void OnDestroy()
	{
        DLog.Log("sdsd: destroy");
		// OnRemove runs on destroy only if registration happened.
		if (hasRegister)
		{
			OnRemove();
		}
	}

	private void Check()
	{
		if (NGUITools.GetActive(this.gameObject))
		{
			NGUITools.SetActive(this.gameObject, false);
		}
	}
}
