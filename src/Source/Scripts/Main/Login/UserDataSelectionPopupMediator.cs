/*
 * Hides the data-selection popup whenever login completes, subscribing on register and
 * unsubscribing on remove, which OnDestroy also calls.
 */
using UnityEngine;
using rot.main.signals;
using strange.extensions.mediation.impl;

public class UserDataSelectionPopupMediator : Mediator
{
	[Inject]
	public LoginCompletedSignal loginCompletedSignal {get;set;}
	[Inject]
	public UserDataSelectionPopup view {get;set;}
	
	public override void OnRegister()
	{
		loginCompletedSignal.AddListener(view.Hide);
	}
	
	public override void OnRemove()
	{
		loginCompletedSignal.RemoveListener(view.Hide);
	}
	
	private void OnDestroy()
	{
		OnRemove();
	}
}
