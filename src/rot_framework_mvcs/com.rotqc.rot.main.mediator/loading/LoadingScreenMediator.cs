/*
 * Relays level-loading signals to the loading screen view. Completion and progress go through
 * small wrappers, while asset names and connection-lost parameters go straight to view methods.
 * OnRegister subscribes all four before calling view.Init, and OnRemove, which OnDestroy also
 * invokes, removes the same four.
 */
using UnityEngine;


using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.main.view;

namespace rot.main.mediator
{
    public class LoadingScreenMediator : Mediator
    {
        [Inject]
        public LoadingScreenView view { get; set; }

        [Inject]
        public LoadLevelCompletedSignal completedSignal { get; set; }

        [Inject]
        public LoadLevelUpdateProgressSignal updateSignal { get; set; }

        [Inject]
        public LoadLevelAssetNameSignal loadLevelAssetNameSignal { get; set; }

        [Inject]
        public SaveConnectionLostParameterSignal saveConnectionLostParameterSignal { get; set; }

        public override void OnRegister()
        {
            completedSignal.AddListener(Complete);
            updateSignal.AddListener(UpdateProgress);
            loadLevelAssetNameSignal.AddListener(view.LoadAssetName);
            saveConnectionLostParameterSignal.AddListener(view.OnConnectionLost);

            view.Init();
        }

        public override void OnRemove()
        {
            completedSignal.RemoveListener(Complete);
            updateSignal.RemoveListener(UpdateProgress);
            loadLevelAssetNameSignal.RemoveListener(view.LoadAssetName);
            saveConnectionLostParameterSignal.RemoveListener(view.OnConnectionLost);
        }

        private void OnDestroy()
        {
            OnRemove();
        }

        private void Complete()
        {
            view.Complete();
        }

        /// <summary>
        /// Each progress value is forwarded unchanged to view.AddProgress; how values are combined
        /// is left to the view.
        /// </summary>
        private void UpdateProgress(float value)
        {
            view.AddProgress(value);
        }
    }
}
