/*
 * Connects the second VIP claim-success signal to VIPGiftPopup. The listener is added on register
 * and removed on remove, and OnDestroy also calls OnRemove. Each success refreshes the daily gift
 * state through OnClaimSuccess.
 */
using rot.config;
using rot.main.enums;
using rot.main.signals;
using rot.net.controller;
using rot.net.model.send;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class VIPGiftPopupMediator : Mediator
	{
		[Inject]
        public VIPGiftPopup view { get; set; }

        [Inject]
        public OnSecondVipClaimDailySuccessSignal onSecondVipClaimDailySuccessSignal { get; set; }

        public override void OnRegister()
        {
            onSecondVipClaimDailySuccessSignal.AddListener(OnClaim);
        }

        public override void OnRemove()
        {
            onSecondVipClaimDailySuccessSignal.RemoveListener(OnClaim);
        }

        void OnDestroy()
        {
            OnRemove();
        }

        void OnClaim()
        {
            view.OnClaimSuccess();
        }
	}
}
