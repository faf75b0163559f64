/*
 * Mediator that closes the chest tooltip whenever the hide signal fires. It adds the view's Hide
 * as a listener on register and removes it on remove.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.defense {
    public class DefenseModeChestTooltipMediator : Mediator {

        [Inject]
        public DefenseModeChestTooltip view { get; set; }

        [Inject]
        public HideDefenseModeChestTooltipSignal hideDefenseModeChestTooltipSignal {
            get; set;
        }

        public override void OnRegister() {
            hideDefenseModeChestTooltipSignal.AddListener(view.Hide);
        }

        public override void OnRemove() {
            hideDefenseModeChestTooltipSignal.RemoveListener(view.Hide);
        }

        /// <summary>
        /// Unity calls OnDestroy when the object goes away, and OnRemove here detaches the listener
        /// from the signal.
        /// </summary>
        void OnDestroy() {
            OnRemove();
        }
    }
}
