using rot.main.signals;
using strange.extensions.mediation.impl;

public class HeroPreviewInBookPopupMediator : Mediator
{
	[Inject]
	public HeroPreviewInBookPopup view { get; set; }

	[Inject]
	public ReshowHeroPreviewInBookSignal reshowHeroPreviewInBookSignal { get; set; }

	public override void OnRegister()
	{
		reshowHeroPreviewInBookSignal.AddListener(view.Reshow);
	}

	public override void OnRemove()
	{
		reshowHeroPreviewInBookSignal.RemoveListener(view.Reshow);
	}

	private void OnDestroy()
	{
		OnRemove();
	}
}
