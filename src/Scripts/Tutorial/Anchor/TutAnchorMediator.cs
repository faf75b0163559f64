using strange.extensions.mediation.impl;
using rot.main.signals;

namespace rot.main.view.tutorial
{
	// Enters its anchor in the tutorial's list while the widget lives, and tells the tutorial that the anchors changed
	// (a pointer stage that waits for this widget then hooks it).
	public class TutAnchorMediator : Mediator
	{
		[Inject]
		public TutAnchorView view { get; set; }

		[Inject]
		public UpdateTutAnchorObjectSignal updateTutAnchorObjectSignal { get; set; }

		public override void OnRegister()
		{
			TutorialTools.AddAnchor(view);
			updateTutAnchorObjectSignal.Dispatch();
		}

		public override void OnRemove()
		{
			TutorialTools.RemoveAnchor(view);
		}
	}
}
