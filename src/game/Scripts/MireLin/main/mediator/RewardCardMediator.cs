/*
 * Mediator for a reward card: registration initializes the view, and OnClick passes a click to the
 * view's card handler.
 */
using rot.main.view;
using UnityEngine;

namespace rot.main.mediator
{
    public class RewardCardMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public RewardCardView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }

        private void OnClick()
        {
            view.ClickOnCard();
        }
    }
}
