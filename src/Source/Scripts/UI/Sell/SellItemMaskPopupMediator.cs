/*
 * Hides the sell mask popup whenever the cancel multi-sell signal fires; the listener is removed
 * in OnRemove and again when the object is destroyed.
 */
using rot.datamodels;
using rot.main.datamanager;
using rot.main.models;
using rot.main.signals;
using rot.main.view;
using rot.utils;
using strange.extensions.mediation.impl;
using UnityEngine;
using drataTo.Utils.Core;

public class SellItemMaskPopupMediator : Mediator
{
	[Inject]
	public SellItemMaskPopup view { get; set; }

	[Inject]
	public CancelMultiSellSignal cancelMultiSellSignal { get; set; }

	public override void OnRegister ()
	{
		cancelMultiSellSignal.AddListener(view.Hide);
	}

	public override void OnRemove ()
	{
		cancelMultiSellSignal.RemoveListener(view.Hide);
	}

	void OnDestroy()
	{
		OnRemove();
	}
}
