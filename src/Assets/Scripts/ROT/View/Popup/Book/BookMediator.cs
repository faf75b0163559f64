using rot.main.signals;
using strange.extensions.mediation.impl;

public class BookMediator : Mediator
{
	[Inject]
	public BookPopup view { get; set; }

	[Inject]
	public ChangeHeroBookTabSignal changeHeroBookTabSignal { get; set; }

	[Inject]
	public ReshowHeroBookSignal reshowHeroBookSignal { get; set; }

	public override void OnRegister()
	{
		changeHeroBookTabSignal.AddListener(view.ChangeTab);
		reshowHeroBookSignal.AddListener(view.Reshow);
	}

	public override void OnRemove()
	{
		changeHeroBookTabSignal.RemoveListener(view.ChangeTab);
		reshowHeroBookSignal.RemoveListener(view.Reshow);
	}

	private void OnDestroy()
	{
		OnRemove();
	}
}
