/*
 * Forwards the combine popup's two hero ids, unchanged, to the injected SendCombineHeroSignal once
 * the mediator is registered.
 */
using strange.extensions.mediation.impl;
using rot.main.datamanager;

public class CombineConfirmPopupMediator : Mediator
{
	[Inject]
	public CombineConfirmPopup view { set; get; }

	[Inject]
	public SendCombineHeroSignal sendCombineHeroSignal { set; get; }

	public override void OnRegister ()
	{
		view.sendCombineHeroSignal.AddListener (SendCombineHeroSignal);

	}

	private void SendCombineHeroSignal (int[] collectIDs)
	{
		sendCombineHeroSignal.Dispatch (collectIDs);
	}
}
