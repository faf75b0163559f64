/*
 * Mediator bound to SelectedServerView; its register and remove hooks are empty, so it adds no
 * behaviour.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;

/// <summary>
/// Selected server mediator.
/// 
/// - <see cref="SelectedServerView"/>
/// </summary>
public class SelectedServerMediator : Mediator
{
	#region Instance
	[Inject]
	public SelectedServerView view{ get; set; }
	#endregion

	public override void OnRegister ()
	{
	}

	public override void OnRemove ()
	{
	}

	void OnDestroy() {
		OnRemove ();
	}
}
