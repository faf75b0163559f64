/*
 * Mediator that only initializes the injected UserInfoView on registration.
 */
using rot.main.view;
using UnityEngine;

namespace rot.main.mediator
{
    public class UserInfoMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public UserInfoView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }
    }
}
