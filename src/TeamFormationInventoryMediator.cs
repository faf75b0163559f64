using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	// The arena and mining formation inventory keeps its scroll place when a hero info popup opened from it closes.
	public class TeamFormationInventoryMediator : Mediator
	{
		[Inject]
		public TeamFormationInventoryView view { get; set; }

		[Inject]
		public SaveInventoryScrollPointSignal saveInventoryScrollPointSignal { get; set; }

		public override void OnRegister()
		{
			saveInventoryScrollPointSignal.AddListener(view.SaveInventoryScrollPoint);
		}

		public override void OnRemove()
		{
			saveInventoryScrollPointSignal.RemoveListener(view.SaveInventoryScrollPoint);
		}
	}
}
