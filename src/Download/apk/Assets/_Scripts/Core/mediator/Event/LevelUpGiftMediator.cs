/*
 * Re-checks a level-up gift row's buttons each time the level-up gift status signal fires, keeping
 * the claim button and claimed mark in step with the player's data.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.net;
using drataTo.Utils.Core;
using rot.net.service;
using rot.main.datamanager;
using rot.main.signals.gameEvent;
using strange.extensions.command.impl;

public class LevelUpGiftRowMediator : Mediator
{
	[Inject]
	public LevelUpGiftRowView rowView { get; set; }

	[Inject]
	public UpdateLevelUpGiftStatusSignal onClaimLevelUpGiftEventSignal{ get; set; }

	public override void OnRegister()
	{
		onClaimLevelUpGiftEventSignal.AddListener(OnClaimLevelUpGift);
	}

	public override void OnRemove()
	{
		onClaimLevelUpGiftEventSignal.RemoveListener(OnClaimLevelUpGift);
	}

	/// <summary>
	/// Unity's OnDestroy also removes the listener, so a destroyed row gets no more status updates.
	/// </summary>
	public void OnDestroy()
	{
		OnRemove();
	}

	void OnClaimLevelUpGift()
	{
		rowView.CheckBtn();
	}
}
