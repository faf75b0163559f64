/*
 * Connects a guild suggestion row to the join-request response signal, so each row's
 * OnSendJoinGuildRequest runs when a response arrives.
 */
using Assets.Scripts.net.model.userdata;
using rot.main.datamanager;
using rot.main.guild;

namespace rot.main.guild
{
    public class GuildSuggestionRowMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public GuildSuggestionRowView view { get; set; }

        [Inject]
        public OnSendGuildJoiningRequestResponseSignal onSendGuildJoiningRequestResponseSignal { get; set; }

        public override void OnRegister()
        {
            onSendGuildJoiningRequestResponseSignal.AddListener(view.OnSendJoinGuildRequest);
        }

        public override void OnRemove()
        {
            onSendGuildJoiningRequestResponseSignal.RemoveListener(view.OnSendJoinGuildRequest);
        }

        /// <summary>
        /// Unsubscribes on destroy as well, so a destroyed row is not left on the signal.
        /// </summary>
        void OnDestroy()
        {
            OnRemove();
        }
    }
}
