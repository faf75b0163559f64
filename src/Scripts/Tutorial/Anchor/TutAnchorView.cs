using strange.extensions.mediation.impl;

namespace rot.main.view
{
	// Marks a widget that a tutorial pointer can point at (TutorialTools.GetAnchorObj finds it by its type).
	public class TutAnchorView : View
	{
		public TutAnchorObject type;
	}
}
