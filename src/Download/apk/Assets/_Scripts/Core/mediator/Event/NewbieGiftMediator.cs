/*
 * Re-checks a newbie gift row's buttons each time the newbie gift status signal fires, so the
 * claim button and claimed mark follow the player's data.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.net;
using drataTo.Utils.Core;
using rot.net.service;
using rot.main.datamanager;
using rot.main.signals.gameEvent;
using strange.extensions.command.impl;

public class NewbieGiftRowMediator : Mediator
{
	[Inject]
	public NewbieGiftRowView rowView { get; set; }

	[Inject]
	public UpdateNewbieGiftStatusSignal onClaimNewbieGiftSignal{ get; set; }

	public override void OnRegister()
	{
		onClaimNewbieGiftSignal.AddListener(OnClaimNewbieGift);
	}

	public override void OnRemove()
	{
		onClaimNewbieGiftSignal.RemoveListener(OnClaimNewbieGift);
	}

	/// <summary>
	/// Detaches the listener when the row is destroyed as well.
	/// </summary>
	public void OnDestroy()
	{
		OnRemove();
	}

	void OnClaimNewbieGift()
	{
		rowView.CheckBtn();
	}
}
