/*
 * Mediator for the hero lock buttons view; it receives the injected view and nothing else.
 */
using strange.extensions.mediation.impl;

namespace rot.main.lockFunction
{
	public class ButtonLockHeroesMediator : Mediator
	{
		[Inject]
		public ButtonLockHeroesView view{ get; set; }
	}
}
