/*
 * Mediator for the tower battle interface: each next-wave signal starts a coroutine that updates
 * the view's current wave and plays its wave-change display.
 */
using rot.main.view;
using UnityEngine;
using rot.main.signals;
using System.Collections;

namespace rot.main.mediator
{
    public class TowerInterfaceMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public TowerInterfaceView view { get; set; }

        [Inject]
        public GotoNextTowerWaveSignal nextSignal { get; set; }

        public override void OnRegister()
        {
            nextSignal.AddListener(GoToNextWave);
            view.Init();
        }

        public override void OnRemove()
        {
            nextSignal.RemoveListener(GoToNextWave);
        }

        private void OnDestroy()
        {
            OnRemove();
        }

        void GoToNextWave()
        {
            // StartCoroutine fails if this GameObject is inactive when the signal fires.
            StartCoroutine(NextWave());
        }

        IEnumerator NextWave()
        {
            // The view is updated only at the end of the frame in which the signal fired.
            yield return new WaitForEndOfFrame();

            view.UpdateCurrentWave();
            view.DisplayChangeWave();

        }
    }
}
