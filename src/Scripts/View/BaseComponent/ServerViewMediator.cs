/*
 * Refreshes its ServerView when the language setting signal fires, so UpdateStatus rebuilds the
 * localized name and status text. The listener is added on register and removed on remove, and
 * OnDestroy calls OnRemove.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.main.signals;

/// <summary>
/// Server view mediator.
/// 
/// - <see cref="ServerView"/>
/// </summary>
public class ServerViewMediator : Mediator
{
	#region Instance
	[Inject]
	public ServerView serverView{ get; set; }

	[Inject]
	public OnChangeLaguageSettingSignal onChangeLaguageSettingSignal{ get; set; }
	#endregion

	public override void OnRegister ()
	{
		onChangeLaguageSettingSignal.AddListener (serverView.UpdateStatus);
	}

	public override void OnRemove ()
	{
		onChangeLaguageSettingSignal.RemoveListener (serverView.UpdateStatus);
	}

	void OnDestroy() {
		OnRemove ();
	}
}
