/*
 * Routes the update-joining-request signal to the row's OnCancel, passing a request id that each
 * row compares with its own. Listeners are removed in OnRemove and again on destroy.
 */
using Assets.Scripts.net.model.userdata;
using strange.extensions.mediation.impl;

namespace rot.main.guild {
    public class GuildJoiningRequestRowMediator : Mediator {
        [Inject]
        public GuildJoiningRequestRowView view { get; set; }

        [Inject]
        public UpdateGuildJoiningRequestSignal updateGuildJoiningRequestSignal { get; set; }

        public override void OnRegister() {
            updateGuildJoiningRequestSignal.AddListener(view.OnCancel);
        }

        public override void OnRemove() {
            updateGuildJoiningRequestSignal.RemoveListener(view.OnCancel);
        }

        void OnDestroy() {
            OnRemove();
        }
    }
}
