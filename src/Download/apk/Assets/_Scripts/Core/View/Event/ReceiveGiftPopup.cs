/*
 * Popup listing received gifts, one per item slot, with an optional action to run on close. Each
 * Show blocks input and arms a 0.2-second timer. Update counts the timer down and lifts the block
 * when it runs out, and until then Close ignores clicks. The overloads record either a dialog
 * signal with its payload or an EventDelegate, which Close fires once.
 */
using UnityEngine;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using SmartFoxClientAPI.Data;
using rot.tracking;
using rot.tracking.type;
using rot.main.signals.gameEvent;
using rot.main.globalsignal;
using strange.extensions.signal.impl;

public class ReceiveGiftPopup : BasePopup
{
	/// <summary>
	/// Seconds left before closing is allowed. It drops below zero after the countdown, which stops
	/// Update from acting again.
	/// </summary>
	private float time;
	public UITable table;
	public GameObject btn_close;
	private List<GiftInfo> giftInfos;
	private ReciveGiftItemView[] itemViews;
	private bool haveDialogSignal;
	private Signal<DialogInfos> signalDialog;
	private DialogInfos dialogInfo;
	private bool haveMereSignal;
	private EventDelegate onCloseDelegate;

	protected override void Awake()
	{
		base.Awake();
		itemViews = table.GetComponentsInChildren<ReciveGiftItemView>(true);
		UIEventListener.Get(btn_close).onClick += Close;
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		haveMereSignal = false;
		haveDialogSignal = false;
	}
	
	protected override void onEnable()
	{
		base.onEnable();

		Service.Get<TutorialManager>().Dispatch(TutorialKey.SHOW_RECEIVE_GIFT_POPUP);
	}
	
	protected override void OnDisable()
	{
		base.OnDisable();
		Service.Get<TutorialManager>().Dispatch(TutorialKey.HIDE_RECEIVE_GIFT_POPUP);
	}

	float minTimeToClose = 0.2f;
	public void Show(List<GiftInfo> giftInfos)
	{
		NGUITools.SetActive(gameObject, true);
		this.giftInfos = giftInfos;
		ShowData();
		// Input stays blocked until Update's countdown reaches zero.
		Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
		time = minTimeToClose;
	}

	public void Show(List<GiftInfo> giftInfos, Signal<DialogInfos> signalDialog, DialogInfos dialogInfo ) 
	{
		haveDialogSignal = true;
		this.signalDialog = signalDialog;
		this.dialogInfo = dialogInfo;
		Show(giftInfos);
	}

	public void Show(List<GiftInfo> giftInfos, EventDelegate onCloseDelegate) 
	{
		haveMereSignal = true;
		this.onCloseDelegate = onCloseDelegate;
		Show(giftInfos);
	}

	void ShowData()
	{
		for(int i = 0; i < itemViews.Length; i++)
		{
			if(i < giftInfos.Count)
			{
				itemViews[i].Show(giftInfos[i]);
			}
			else
			{
				itemViews[i].Hide();
			}
		}

		table.Reposition();
	}

	protected virtual void Close(GameObject o)
	{
		if(AvailableToClose())
		{
			Hide();

			// Each flag is cleared before its action fires, so a later close does not repeat that
			// action.
			if(haveDialogSignal)
			{
				haveDialogSignal = false;
				if(signalDialog != null)
				{
					signalDialog.Dispatch(dialogInfo);
				}
			}

			if(haveMereSignal)
			{
				haveMereSignal = false;
				if(onCloseDelegate != null)
				{
					onCloseDelegate.Execute();
				}
			}			
		}
	}

	void Update()
	{
		// At 60 frames per second, the 0.2-second timer runs out after about 12 frames. Once time
		// falls below zero, Update does nothing more.
		if(time >= 0)
		{
			time -= Time.deltaTime;
			if(time <= 0)
			{
				Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
			}
		}
	}

	private bool AvailableToClose()
	{
		return time <= 0;
	}
}
