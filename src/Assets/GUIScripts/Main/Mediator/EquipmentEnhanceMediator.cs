/*
 * Connects the enhance signals to the enhance view. A server response calls OnEnhanceSuccess, and
 * the later progress-done signal calls OnCompleted to refresh. OnDestroy repeats OnRemove so both
 * listeners come off when the object is destroyed.
 */
using strange.extensions.mediation.impl;
using rot.main.view;
using rot.main.signals;

namespace rot.main.mediator {

    public class EquipmentEnhanceMediator : Mediator {

		[Inject]
		public EquipmentEnhanceView view { get; set; }

		[Inject]
        public OnEnhanceResponseSignal onEnhanceResponseSignal { get; set; }

        [Inject]
        public OnEnhanceProgressDoneSignal onEnhanceProgressDoneSignal { get; set; }

        public override void OnRegister() {
            onEnhanceResponseSignal.AddListener(view.OnEnhanceSuccess);
            onEnhanceProgressDoneSignal.AddListener(view.OnCompleted);
        }

        public override void OnRemove() {
            onEnhanceResponseSignal.RemoveListener(view.OnEnhanceSuccess);
            onEnhanceProgressDoneSignal.RemoveListener(view.OnCompleted);
        }

        void OnDestroy() {
            OnRemove();
        }
    }
}
