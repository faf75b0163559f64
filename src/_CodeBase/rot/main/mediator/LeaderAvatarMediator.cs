/*
 * Connects the leader avatar view to hero-swap events. On registration it listens for the swap
 * signal and initialises the view, and each swap starts the view's refresh coroutine on this
 * mediator.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.datamanager;
using rot.main.view;
using rot.main.signals;

namespace rot.main.mediator
{
    public class LeaderAvatarMediator : Mediator
    {
        [Inject]
        public LeaderAvatarView view { get; set; }
        [Inject]
        public SwapHeroSignal swapSignal { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();

            swapSignal.AddListener(UpdateSwapInfo);

            view.Init();
        }

        public override void OnRemove()
        {
            base.OnRemove();

            swapSignal.RemoveListener(UpdateSwapInfo);
        }

        /// <summary>
        /// The coroutine runs on the mediator's MonoBehaviour, so it stops if this GameObject is
        /// deactivated.
        /// </summary>
        private void UpdateSwapInfo(bool val)
        {
            StartCoroutine(view.UpdateSwapInfo(val));
        }
    }
}
