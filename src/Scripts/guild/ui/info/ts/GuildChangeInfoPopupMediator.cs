/*
 * Connects the guild info popup to signals. Flag id, flag color and privacy changes update the
 * popup's fields, and the edit-info result signal closes it. All four listeners are removed in
 * OnRemove, which OnDestroy also calls.
 */
using rot.main.datamanager;
using rot.main.guild;
using strange.extensions.mediation.impl;

namespace rot.main.guild
{
    public class GuildChangeInfoPopupMediator : Mediator
    {
        [Inject] public GuildChangeInfoPopup view { get; set; }

        [Inject] public ChangeGuildFlagIdSignal changeGuildFlagIdSignal { get; set; }

        [Inject] public ChangeGuildPrivacySignal changeGuildPrivacySignal { get; set; }

        [Inject] public GmOnEditGuildInfoSignal gmOnEditGuildInfoSignal { get; set; }

        [Inject] public ChangeGuildFlagColorSignal changeGuildFlagColorSignal { get; set; }

        public override void OnRegister()
        {
            this.changeGuildFlagIdSignal.AddListener(this.view.ChangeGuildFlagId);
            this.changeGuildPrivacySignal.AddListener(this.view.OnChangeGuildPrivacy);
            this.gmOnEditGuildInfoSignal.AddListener(this.Hide);
            this.changeGuildFlagColorSignal.AddListener(this.view.ChangeGuildFlagColorType);
        }

        public override void OnRemove()
        {
            this.changeGuildFlagIdSignal.RemoveListener(this.view.ChangeGuildFlagId);
            this.changeGuildPrivacySignal.RemoveListener(this.view.OnChangeGuildPrivacy);
            this.gmOnEditGuildInfoSignal.RemoveListener(this.Hide);
            this.changeGuildFlagColorSignal.RemoveListener(this.view.ChangeGuildFlagColorType);
        }

        void OnDestroy()
        {
            OnRemove();
        }

        private void Hide()
        {
            // The view's Hide is also the close button's click handler, so it takes a clicked
            // object; null is passed because no click is involved.
            this.view.Hide(null);
        }
    }
}
