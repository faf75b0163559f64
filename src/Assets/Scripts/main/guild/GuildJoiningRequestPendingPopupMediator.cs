/*
 * Receives the pending-request popup view by injection and binds no signals to it.
 */
using strange.extensions.mediation.impl;

namespace rot.main.guild {
    public class GuildJoiningRequestPendingPopupMediator : Mediator {
        [Inject]
        public GuildJoiningRequestPendingPopup view { get; set; }
    }
}
