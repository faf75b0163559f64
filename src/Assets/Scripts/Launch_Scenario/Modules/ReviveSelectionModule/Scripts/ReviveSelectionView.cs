/*
 * A revive prompt that shows how many revives remain and counts down 10 seconds. When time runs
 * out it closes by dispatching the close button's signal, as a click would.
 */
using drataTo.System;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.main.view;

public class ReviveSelectionView : BasePopup
{
	public ButtonView continueBtn;
	public ButtonView closeBtn;
	public UILabel timer;
	public UILabel messageLb;

	private float duration;

	private bool isClosed;

	internal void Init ()
	{
		
	}

	internal void Show ()
	{
		NGUITools.SetActive (gameObject, true);
		duration = 10;
		isClosed = false;
		// Remaining revives are the VIP retry limit minus revives already used, for example 3 - 1
		// = 2. With none left the prompt closes at once.
		int countRevive = Service.Get<UserData>().vipPrivileges.maxDungeonRetryTime - Service.Get<rot.main.datamanager.DungeonData>().reviveTimes;
		messageLb.text = string.Format(LocalizationText.QUIT_DUNGEON_NODE, countRevive);
		if(countRevive <= 0){
			Hide();
			Finish ();
		}
	}

	void Update ()
	{
		duration -= Time.deltaTime;
		// Adding 0.9 before truncating shows 10 at 9.3 s but 9 at 9.05 s.
		timer.text = ((int)(duration + 0.9f)).ToString ();
		// isClosed stops Finish from dispatching again on later frames.
		if (duration <= 0 && !isClosed) {
			Finish ();
		}
	}

	private void Finish ()
	{
		isClosed = true;
		closeBtn.clickSignal.Dispatch();
	}
}
