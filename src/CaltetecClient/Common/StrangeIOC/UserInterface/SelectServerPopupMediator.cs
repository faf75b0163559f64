/*
 * Hides the select server popup's object whenever HideSelectServerPopupSignal fires. The listener
 * is removed in OnRemove, which OnDestroy also calls, so the signal stops reaching a destroyed
 * object.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;

public class SelectServerPopupMediator : Mediator {
	
	[Inject] public SelectServerPopup view { get; set; }
	
	[Inject] public HideSelectServerPopupSignal hideSelectServerPopupSignal { get; set; }
	
	public override void OnRegister()
	{
		hideSelectServerPopupSignal.AddListener(Hide);
	}
	
	public override void OnRemove()
	{
		hideSelectServerPopupSignal.RemoveListener(Hide);
	}
	
	private void OnDestroy()
	{
		OnRemove();
	}
	
	private void Hide() {
		NGUITools.SetActive(gameObject, false);
	}
}
