/*
 * Connects each pending-request row to a removal signal and a cancellation signal. Both call
 * view.RemoveRequest with a request id, so only the row holding that id hides itself.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace rot.main.guild {
    public class GuildJoiningRequestPendingPopupRowMediator : Mediator {
        [Inject]
        public GuildJoiningRequestPendingPopupRowView view { get; set; }


        [Inject]
        public GmOnRemoveJoiningRequestSignal gmOnRemoveJoiningRequestSignal { get; set; }

        [Inject]
        public GmOnNotifyCanceledGuildJoiningRequestSignal gmOnNotifyCanceledGuildJoiningRequestSignal { get; set; }

        public override void OnRegister() {
            gmOnRemoveJoiningRequestSignal.AddListener(view.RemoveRequest);
            gmOnNotifyCanceledGuildJoiningRequestSignal.AddListener(view.RemoveRequest);
        }

        public override void OnRemove() {
            gmOnRemoveJoiningRequestSignal.RemoveListener(view.RemoveRequest);
            gmOnNotifyCanceledGuildJoiningRequestSignal.RemoveListener(view.RemoveRequest);
        }

        /// <summary>
        /// Unregisters on destruction as well, so a destroyed row stops listening.
        /// </summary>
        void OnDestroy() {
            OnRemove();
        }
    }
}
