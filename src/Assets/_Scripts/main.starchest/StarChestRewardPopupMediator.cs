/*
 * Connects StarChestRewardPopup to two signals: a star chest status update refreshes its button,
 * and the hide signal closes it. OnRemove unsubscribes both, and OnDestroy calls it.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;

namespace rot.main.starchest
{
    public class StarChestRewardPopupMediator : Mediator
    {
        [Inject]
        public StarChestRewardPopup view { get; set; }

		[Inject]
		public UpdateStarChestStatusSignal updateStarChestStatusSignal { get; set; }

		[Inject]
		public HideStarChestRewardPopupSignal hideStarChestRewardPopupSignal { get; set; }

		public override void OnRegister ()
		{
            updateStarChestStatusSignal.AddListener(view.UpdateButton);
			hideStarChestRewardPopupSignal.AddListener(view.Hide);
		}

		public override void OnRemove ()
		{
			updateStarChestStatusSignal.RemoveListener(view.UpdateButton);
			hideStarChestRewardPopupSignal.RemoveListener(view.Hide);
		}

		void OnDestroy() {
			OnRemove();
		}
	}
}
