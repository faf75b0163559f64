/*
 * Mediator that initializes the injected UserResourcesView on registration; OnRemove has nothing
 * to undo and is also called from OnDestroy.
 */
using rot.main.view;
using rot.main.signals;
using UnityEngine;

namespace rot.main.mediator
{
    public class UserResourcesMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public UserResourcesView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }

        public override void OnRemove()
        {
        }

        private void OnDestroy()
        {
            OnRemove();
        }
    }
}
