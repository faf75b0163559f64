/*
 * A mediator for TOAKCardView. It subscribes to OnTOAKFlipCardSuccessSignal on register and passes
 * each parameter object to view.OnFlip. It unsubscribes in OnRemove, which OnDestroy also calls.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.main.view;

namespace rot.main.mediator
{
    public class TOAKCardMediator : Mediator
    {
        [Inject]
        public TOAKCardView view { get; set; }

        [Inject]
        public OnTOAKFlipCardSuccessSignal onTOAKFlipCardSuccessSignal { get; set; }

        public override void OnRegister()
        {
            onTOAKFlipCardSuccessSignal.AddListener(OnFlip);
        }

        public override void OnRemove()
        {
            onTOAKFlipCardSuccessSignal.RemoveListener(OnFlip);
        }

        void OnDestroy()
        {
            OnRemove();
        }

        private void OnFlip(OnTOAKFlipCardSuccessParameters param)
        {
            this.view.OnFlip(param);
        }
    }
}
