/*
 * Binds ScenarioClearView to UpdateScenarioClearEventSignal: while registered, each dispatch calls
 * the view's Refresh, and the listener is removed before the base OnRemove runs.
 */
using strange.extensions.mediation.impl;
using rot.main.view;
using rot.main.signals.gameEvent;

namespace rot.main.mediator
{
    public class ScenarioClearMediator : Mediator
    {
        [Inject]
        public ScenarioClearView view {get;set;}

        [Inject]
        public UpdateScenarioClearEventSignal updateSignal {get;set;}

        public override void OnRegister()
        {
            base.OnRegister();

            updateSignal.AddListener(Refresh);
        }

        public override void OnRemove()
        {
            updateSignal.RemoveListener(Refresh);

            base.OnRemove();
        }

        private void Refresh()
        {
            view.Refresh();
        }
    }
}
