using strange.extensions.mediation.impl;

namespace rot.main.view.tutorial
{
	// Stands in the tutorial dungeon's interface (InitTutDungeonInterfaceCmd adds it); its mediator starts the
	// tutorial when the battle is ready.
	public class TutorialDungeonStart : View
	{
	}
}
