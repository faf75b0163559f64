/*
 * Shows an error message with one button whose label and click action come from the caller. Show
 * first hides the block-input popup, activates this popup if needed, and stores the text, callback
 * and priority. Clicking the button runs the callback, if any, before hiding.
 */
using drataTo.Utils;
using rot.main.datamanager;
using UnityEngine;

public class ErrorPopup : BasePopup
{
	public UILabel content;
	public UILabel btn_text;
	EventDelegate callback;
	ErrorPopupPriority priority;

	protected override void Awake()
	{
		base.Awake();

		// The click target is the label's parent object, which acts as the button.
		UIEventListener.Get(btn_text.parent.gameObject).onClick += Hide;
	}
	
	public void Show(string content, string btnContent, EventDelegate callback, ErrorPopupPriority priority)
	{
		Core.Service.Get<SignalManager> ().hideBlockInputPopupSignal.Dispatch ();
		// Activation is skipped when the popup is already shown, so a second error only replaces
		// the text and callback.
		if (!NGUITools.GetActive (gameObject))
		{
			NGUITools.SetActive (gameObject, true);
		}
		
		this.content.text		= content;
		this.btn_text.text      = btnContent;
		this.callback			= callback;
		this.priority			= priority;
	}
	
	private void Hide(GameObject o)
	{
		if (callback != null)
		{
			callback.Execute ();
		}
		Hide ();
	}

	protected override bool AutoInitAtlas()
	{
		return false;
	}
}

public class ErrorPopupParameter
{
	public string				content;
	public string               btnContent;
	public EventDelegate		callback;
	public ErrorPopupPriority   priority;

	/// <summary>
	/// The callback defaults to null, in which case the button only closes the popup; the priority
	/// defaults to DEFAULT.
	/// </summary>
	public ErrorPopupParameter(
		string content, 
		string btnContent,
		EventDelegate callback = null,
		ErrorPopupPriority priority = ErrorPopupPriority.DEFAULT)
	{
		this.content = content;
		this.btnContent = btnContent;
		this.callback = callback;
		this.priority = priority;
	}
}
