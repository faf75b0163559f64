/*
 * Routes four signals into the guild creation form: privacy changes from the recruitment picker,
 * the server's name-check answer, and flag id and color changes. Each is forwarded to the matching
 * view method. The same listeners are removed in OnRemove, which OnDestroy also calls.
 */
using rot.main.datamanager;
using rot.main.guild;
using strange.extensions.mediation.impl;

namespace rot.main.guild
{
    public class GuildCreateUIMediator : Mediator
    {
        [Inject]
        public GuildCreateUIView view { get; set; }

        [Inject]
        public ChangeGuildPrivacySignal changeGuildPrivacySignal { get; set; }
        [Inject]
        public OnGuildNameCheckResponse onGuildNameCheckResponse { get; set; }
        [Inject]
        public ChangeGuildFlagIdSignal changeGuildFlagIdSignal { get; set; }

        [Inject]
        public ChangeGuildFlagColorSignal changeGuildFlagColorSignal { get; set; }

        public override void OnRegister()
        {
            this.changeGuildPrivacySignal.AddListener(this.view.OnChangeGuildPrivacy);
            // This answer sets the status that the name-checked and name-taken validators read on
            // create.
            this.onGuildNameCheckResponse.AddListener(this.view.OnGuildNameCheck);
            this.changeGuildFlagColorSignal.AddListener(this.view.ChangeGuildFlagColor);
            this.changeGuildFlagIdSignal.AddListener(this.view.ChangeGuildFlagId);
        }

        public override void OnRemove()
        {
            this.changeGuildPrivacySignal.RemoveListener(this.view.OnChangeGuildPrivacy);
            this.onGuildNameCheckResponse.RemoveListener(this.view.OnGuildNameCheck);
            this.changeGuildFlagColorSignal.RemoveListener(this.view.ChangeGuildFlagColor);
            this.changeGuildFlagIdSignal.RemoveListener(this.view.ChangeGuildFlagId);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}
