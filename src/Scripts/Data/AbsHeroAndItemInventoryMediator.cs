using rot.main.signals;
using strange.extensions.mediation.impl;

// The mediator of the hero-and-item inventories: SaveInventoryScrollPointSignal tells the view to keep its scroll
// place when it is shown again (after a hero info popup opened from a card closes).
public abstract class AbsHeroAndItemInventoryMediator : Mediator
{
	[Inject]
	public SaveInventoryScrollPointSignal saveInventoryScrollPointSignal { get; set; }

	protected abstract NormalInventoryView GetView();

	public override void OnRegister()
	{
		saveInventoryScrollPointSignal.AddListener(GetView().SaveScrollPoint);
	}

	public override void OnRemove()
	{
		saveInventoryScrollPointSignal.RemoveListener(GetView().SaveScrollPoint);
	}
}
