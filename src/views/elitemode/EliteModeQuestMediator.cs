/*
 * Hides the elite quest view when the exit-battle-scene signal fires. OnDestroy also runs
 * OnRemove, so the listener is detached when the mediator is destroyed.
 */
using strange.extensions.mediation.impl;

using rot.dataManager;

namespace rot.main.view
{
		public class EliteModeQuestMediator : Mediator
		{
				[Inject]
				public rot.main.view.EliteModeQuestView questView { get; set; }

				[Inject]
				public rot.main.signals.ExitBattleSceneSignal exitSignal { get; set; }

				public override void OnRegister() {
						exitSignal.AddListener (questView.Hide);
				}

				public override void OnRemove() {
						exitSignal.RemoveListener (questView.Hide);
				}

				void OnDestroy() {
						OnRemove();
				}
		}
}
