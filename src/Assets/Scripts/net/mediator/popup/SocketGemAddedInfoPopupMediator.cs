/*
 * Links the remove-gem success signal to SocketGemAddedInfoPopup.OnRemoveGem while the mediator is
 * registered.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.net.model.send;
using rot.net.model.response;
using rot.main.signals;

namespace rot.main.mediator {
    public class SocketGemAddedInfoPopupMediator : Mediator
    {
        [Inject]
        public SocketGemAddedInfoPopup view { set; get; }

        [Inject]
        public OnRemoveSocketGemSuccessSignal onRemoveSocketGemSuccessSignal { get; set; }

        public override void OnRegister()
        {
            onRemoveSocketGemSuccessSignal.AddListener(RemoveGem);
        }

        public override void OnRemove()
        {
            onRemoveSocketGemSuccessSignal.RemoveListener(RemoveGem);
        }

        /// <summary>
        /// OnDestroy also calls OnRemove, so the listener is detached when the object is destroyed.
        /// </summary>
        void OnDestroy()
        {
            OnRemove();
        }

        private void RemoveGem()
        {
            view.OnRemoveGem();
        }
    }
}
