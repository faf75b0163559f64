/*
 * Hides the team-edit mask popup whenever its hide signal fires, and removes that listener when
 * the mediator is removed or destroyed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;

public class ModifyTeamMaskPopupMediator : Mediator
{
	[Inject] public ModifyTeamMaskPopup view { get; set; }

	[Inject] public HideTeamMofifyMaskPopupSignal hideTeamMofifyMaskPopupSignal { get; set; }

	override public void OnRegister()
	{
		hideTeamMofifyMaskPopupSignal.AddListener (this.view.Hide);
	}

	override public void OnRemove()
	{
		hideTeamMofifyMaskPopupSignal.RemoveListener (this.view.Hide);
	}

	void OnDestroy()
	{
		OnRemove ();
	}
}
