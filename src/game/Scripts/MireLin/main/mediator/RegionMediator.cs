/*
 * Mediator for a RegionView whose registration does nothing; its private Show and Hide set whether
 * the GameObject is active.
 */
using rot.main.view;
using UnityEngine;

namespace rot.main.mediator
{
    public class RegionMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public RegionView view { get; set; }

        public override void OnRegister()
        {
        }

        private void Show()
        {
            gameObject.SetActive(true);
        }

        private void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
