/*
 * Forwards the boss-effect trigger signal to the view's TriggerEffect. It subscribes in OnRegister
 * and unsubscribes in OnRemove, which OnDestroy also calls.
 */
using rot.main.signals;
using rot.main.view;

namespace rot.main.mediator
{
    public class BossWarningMediator : strange.extensions.mediation.impl.Mediator
    {

        [Inject]
        public BossWarningView view { get; set; }
        [Inject]
        public UITriggerBossEffectSignal triggerSignal { get; set; }

        public override void OnRegister()
        {
            triggerSignal.AddListener(TriggerEffect);
        }

        public override void OnRemove()
        {
            triggerSignal.RemoveListener(TriggerEffect);
        }

        void OnDestroy()
        {
            OnRemove();
        }

        void TriggerEffect()
        {
            view.TriggerEffect();
        }
    }
}
