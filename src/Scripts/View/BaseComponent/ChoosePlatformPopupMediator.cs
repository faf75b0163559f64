/*
 * Hides the choose-platform popup whenever HideChoosePlatformPopupSignal fires. The listener is
 * added on register and removed on remove, and OnDestroy also calls OnRemove to drop it.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;
using drataTo.Utils.Core;

public class ChoosePlatformPopupMediator : Mediator
{
	#region Inject
	[Inject]
	public HideChoosePlatformPopupSignal hideChoosePlatformPopupSignal{ get; set; }

	[Inject]
	public ChoosePlatformPopup view{ get; set; }
	#endregion

	public override void OnRegister ()
	{
		hideChoosePlatformPopupSignal.AddListener (view.Hide);
	}

	public override void OnRemove ()
	{
		hideChoosePlatformPopupSignal.RemoveListener (view.Hide);
	}

	void OnDestroy() {
		OnRemove ();
	}
}
