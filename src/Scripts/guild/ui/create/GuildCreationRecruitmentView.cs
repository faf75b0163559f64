/*
 * A two-option privacy picker that toggles between Closed and Open. Clicking the current label
 * fills the other label with the opposite privacy and plays the tween forward to reveal it.
 * Clicking that label dispatches the change-privacy signal, which the creation and info views
 * listen to, makes it current, and plays the tween back. Clicking the mask only hides the list.
 * ResetDefault sets the current option without dispatching anything.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.view;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.guild
{
    public class GuildCreationRecruitmentView : View {

        public UIPlayTween playTween;
        public UILabel lb_currentPrivacy;
        public UILabel lb_anotherPrivacy;
        public GameObject btn_currentPrivacy;
        public GameObject mask;

        private GuildPrivacy privacy;

        protected override void Awake()
        {
            base.Awake();
            UIEventListener.Get(this.btn_currentPrivacy).onClick += this.ShowAnotherPrivacy;
            UIEventListener.Get(this.lb_anotherPrivacy.gameObject).onClick += this.SelectAnotherPrivacy;
            UIEventListener.Get(this.mask).onClick += this.HidePopupList;
        }

        public void ResetDefault(GuildPrivacy privacy)
        {
            // No signal is dispatched here, so the owning view sets its own privacy field to
            // match; both callers do so before calling this.
            SetCurrentPrivacy(privacy);
        }

        private void SetCurrentPrivacy(GuildPrivacy privacy)
        {
            this.privacy = privacy;
            lb_currentPrivacy.text = GuildUtils.GetRecruitment(privacy);
        }

        private void ShowAnotherPrivacy(GameObject o)
        {
            this.lb_anotherPrivacy.text = GuildUtils.GetRecruitment(GetAnotherGuildPrivacy());
            this.playTween.Play(true);
        }

        private void SelectAnotherPrivacy(GameObject o)
        {
            // Both calls to GetAnotherGuildPrivacy must run before SetCurrentPrivacy changes
            // this.privacy; otherwise the dispatch would send the old value.
            Service.Get<SignalManager>().changeGuildPrivacySignal.Dispatch(GetAnotherGuildPrivacy());
            this.SetCurrentPrivacy(GetAnotherGuildPrivacy());
            HidePopupList(null);
        }

        private void HidePopupList(GameObject o)
        {
            this.playTween.Play(false);
        }

        private GuildPrivacy GetAnotherGuildPrivacy()
        {
            // Any value other than Closed maps to Closed.
            return this.privacy == GuildPrivacy.Closed ? GuildPrivacy.Open : GuildPrivacy.Closed;
        }
    }
}
