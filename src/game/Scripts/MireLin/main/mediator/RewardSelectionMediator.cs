/*
 * Mediator for the reward selection panel, which starts hidden and appears when the reward popup
 * signal fires. Showing it initializes the view, starts its actions and dispatches disableAISignal
 * with true. The view's button opens the result popup through the view.
 */
using rot.main.view;
using rot.main.signals;
using UnityEngine;

namespace rot.main.mediator
{
    public class RewardSelectionMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public RewardSelectionView view { set; get; }

        [Inject]
        public PopupRewardSignal rewardSignal { set; get; }

        public override void OnRegister()
        {
            view.button.clickSignal.AddListener(PopupResult);
            rewardSignal.AddListener(Show);

            // Hidden only after subscribing, so the reward signal can still call Show to activate
            // it.
            Hide();
        }

        public override void OnRemove()
        {
            view.button.clickSignal.RemoveListener(PopupResult);
            rewardSignal.RemoveListener(Show);
        }

        private void Show()
        {
            gameObject.SetActive(true);

            view.Init();
            view.StartActions();

            drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().disableAISignal.Dispatch(true);
        }

        private void Hide()
        {
            gameObject.SetActive(false);
        }

        private void PopupResult()
        {
            view.PopupResult();
        }

        /// <summary>
        /// Runs the same unsubscribing when the GameObject is destroyed.
        /// </summary>
        void OnDestroy()
        {
            OnRemove();
        }
    }
}
