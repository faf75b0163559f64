/*
 * Terms-of-service panel. The box toggles a checkbox, and the start button and its text show only
 * while it is ticked. Tapping start hides the panel and stores acceptance in PlayerPrefsX. It then
 * opens the start-game container when server choice is enabled, or otherwise the platform chooser.
 * The terms label opens the terms popup with an empty close action.
 */
using UnityEngine;
using rot.main.datamanager;
using rot.main.login;
using drataTo.Utils.Core;
using System;

public class TermOfServiceContainer : BasePopup
{
	public UILabel textTerm;
	public UILabel textStart;
	public GameObject start;
	public GameObject box;
	public GameObject tick;

	bool isCheckBox = false;
	#region Mono
	protected override void Awake ()
	{	
		base.Awake ();
		UIEventListener.Get (start).onClick += TapToPlay;
		UIEventListener.Get (textTerm.gameObject).onClick += ShowTerm;
		UIEventListener.Get (box).onClick += HitBox;
	}
	#endregion

	#region Instance Methods
	public void Show() {
		NGUITools.SetActiveSelf (gameObject, true);
		textTerm.text = Localization.Get("READ_AND_AGREE_TERM_OF_SERVICE");
		// Every Show resets the checkbox to ticked, regardless of its earlier state.
		SetCheckBox (true);
	}

	/// <summary>
	/// Sets the start controls directly, without changing isCheckBox; a later SetCheckBox call
	/// overrides this.
	/// </summary>
	public void SetActiveButton(bool active) {
		NGUITools.SetActiveSelf (textStart.gameObject, active);
		NGUITools.SetActiveSelf (start, active);
	}
	#endregion
	void TapToPlay (GameObject o) {
		Hide ();
		PlayerPrefsX.SetBool (PlayerPrefsX.TERM_OF_SERVICE, true);
		if (Service.Get<ConfigManager> ().GetGameInitConfig ().enableChooseServer) {
			Service.Get<SignalManager> ().showStartGameContainerSignal.Dispatch ();
		}
		else {
			Service.Get<SignalManager> ().showChoosePlatformPopupSignal.Dispatch ();
		}
	}

	void HitBox(GameObject o) {
		SetCheckBox (!isCheckBox);
	}

	void SetCheckBox(bool isChecked) {
		isCheckBox = isChecked;
		NGUITools.SetActiveSelf (tick, isCheckBox);
		// The start controls follow the tick, so unticking hides the only path to TapToPlay.
		NGUITools.SetActiveSelf (textStart.gameObject, isChecked);
		NGUITools.SetActiveSelf (start, isChecked);
	}

	void ShowTerm (GameObject o) {
		Action onCloseTerm  = () => {};
		Service.Get<SignalManager>().showTermOfServicePopupSignal.Dispatch(onCloseTerm);
	}
}
