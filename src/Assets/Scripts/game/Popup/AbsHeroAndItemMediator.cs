using rot.main.signals;
using strange.extensions.mediation.impl;

// The mediator of a hero-and-item popup: a tab tap (OnClickInventoryTabSignal) asks the popup to change tab, a tab
// change (ChangeInventoryTabSignal) fills its inventory, and HideHeroAndItemPopupSignal hides it while a hero's info
// popup opened from it is shown. Each signal reaches only the popup that is open.
public abstract class AbsHeroAndItemMediator : Mediator
{
	[Inject]
	public OnClickInventoryTabSignal onClickInventoryTabSignal { get; set; }

	[Inject]
	public ChangeInventoryTabSignal changeInventoryTabSignal { get; set; }

	[Inject]
	public HideHeroAndItemPopupSignal hideHeroAndItemPopupSignal { get; set; }

	protected abstract HeroAndItemPopup GetView();

	public override void OnRegister()
	{
		onClickInventoryTabSignal.AddListener(GetView().CheckInventoryTabClick);
		changeInventoryTabSignal.AddListener(GetView().ShowInventoryWithTab);
		hideHeroAndItemPopupSignal.AddListener(Hide);
	}

	public override void OnRemove()
	{
		onClickInventoryTabSignal.RemoveListener(GetView().CheckInventoryTabClick);
		changeInventoryTabSignal.RemoveListener(GetView().ShowInventoryWithTab);
		hideHeroAndItemPopupSignal.RemoveListener(Hide);
	}

	private void Hide()
	{
		if (NGUITools.GetActive(GetView().gameObject))
		{
			GetView().Hide();
		}
	}
}
