/*
 * Lets signals show or hide the looping particle path view. The re-show signal calls Show, the
 * devil piece popup signal calls Hide, and both are ignored while the mediator's object is
 * inactive in the hierarchy.
 */
using rot.main.view;
using rot.main.signals;
using rot.utils;

namespace rot.main.mediator
{
    public class MoveParticleLoopOnPathMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public MoveParticleLoopOnPath view { get; set; }

        [Inject]
        public ReShowMovePartcleLoopOnPathSignal showSignal {
            get;
            set;
        }

        [Inject]
        public ShowDevilPiecePopupSignal hideSignal {
            get;
            set;
        }

        public override void OnRegister() {
            base.OnRegister();
            hideSignal.AddListener(Hide);
            showSignal.AddListener(Show);
        }

        public override void OnRemove() {
            base.OnRemove();
            hideSignal.RemoveListener(Hide);
            showSignal.RemoveListener(Show);
        }

        /// <summary>
        /// The int payload of the popup signal is not used; it only triggers the hide.
        /// </summary>
        private void Hide(int value) {
            if (gameObject.activeInHierarchy) {
                view.Hide();
            }            
        }

        private void Show() {
            if (gameObject.activeInHierarchy) {
                view.Show();
            }
        }
    }
}
