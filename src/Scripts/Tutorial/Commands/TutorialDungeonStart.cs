using strange.extensions.mediation.impl;

namespace rot.main.view.tutorial
{
	// The TutorialDungeon scene's start object: its mediator starts the tutorial's battle, and starts the tutorial when
	// the battle is ready.
	public class TutorialDungeonStart : View
	{
	}
}
