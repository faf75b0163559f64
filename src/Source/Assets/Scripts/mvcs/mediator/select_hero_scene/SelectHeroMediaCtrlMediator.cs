/*
 * Calls the view's Play on the hero zoom-in signal and its Hide on zoom-out; both listeners are
 * removed in OnRemove, which destruction also triggers.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;

public class SelectHeroMediaCtrlMediator :  Mediator
{
	[Inject]
	public SelectHeroMediaCtrl view { get; set; }
	
	[Inject]
	public SelectHeroZoomIn selectHeroZoomIn { get; set; }

	[Inject]
	public SelectHeroZoomOut selectHeroZoomOut { get; set; }

	public override void OnRegister() 
	{
		selectHeroZoomIn.AddListener(view.Play);
		selectHeroZoomOut.AddListener(view.Hide);
	}

	public override void OnRemove ()
	{
		selectHeroZoomIn.RemoveListener(view.Play);
		selectHeroZoomOut.RemoveListener(view.Hide);
	}

	void OnDestroy()
	{
		OnRemove();
	}
}
