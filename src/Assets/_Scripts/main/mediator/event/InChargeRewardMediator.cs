/*
 * Connects the in-charge reward view to the update signal, so every dispatch of that signal
 * re-runs the view's Refresh.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.main.view;
using rot.main.signals.gameEvent;
using rot.main.datamanager;


namespace rot.main.mediator
{
    public class InChargeRewardMediator : Mediator
    {
        [Inject]
        public InChargeRewardView view { get; set; }
        [Inject]
        public UpdateInChargeEventSignal updateSignal { get; set; }


        public override void OnRegister()
        {
            updateSignal.AddListener(view.Refresh);
        }

        public override void OnRemove()
        {
            updateSignal.RemoveListener(view.Refresh);
        }

        /// <summary>
        /// Unity's OnDestroy also detaches the listener, so a destroyed view is no longer refreshed
        /// by the signal.
        /// </summary>
        void OnDestroy()
        {
            OnRemove();
        }
    }
}
