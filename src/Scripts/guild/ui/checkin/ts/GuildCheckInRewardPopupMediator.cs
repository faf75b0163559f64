/*
 * Refreshes the check-in reward popup's labels through UpdateCheckIn on two signals: the player's
 * own check-in success and the notice that all members have checked in successfully. OnDestroy
 * calls OnRemove, so both listeners are detached when the object is destroyed.
 */
using rot.main.guild;
using strange.extensions.mediation.impl;

namespace rot.main.guild
{
    public class GuildCheckInRewardPopupMediator : Mediator
    {
        [Inject] public GuildCheckInRewardPopup view { get; set; }

        [Inject] public OnCheckInGuildSuccessSignal onCheckInGuildSuccessSignal { get; set; }
        [Inject] public NotifyAllMemberCheckInGuildSuccessSignal notifyAllMemberCheckInGuildSuccessSignal { get; set; }

        public override void OnRegister()
        {
            this.onCheckInGuildSuccessSignal.AddListener(this.view.UpdateCheckIn);
            this.notifyAllMemberCheckInGuildSuccessSignal.AddListener(this.view.UpdateCheckIn);
        }

        public override void OnRemove()
        {
            this.onCheckInGuildSuccessSignal.RemoveListener(this.view.UpdateCheckIn);
            this.notifyAllMemberCheckInGuildSuccessSignal.RemoveListener(this.view.UpdateCheckIn);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}
