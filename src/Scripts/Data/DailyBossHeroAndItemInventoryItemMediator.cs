/*
 * Supplies the defense-mode inventory item view to the shared hero-and-item inventory item
 * mediator logic by returning it from GetView.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.defense {
    public class DefenseModeInventoryItemMediator : AbsHeroAndItemInventoryItemMediator {
        [Inject]
        public DefenseModeInventoryItemView view { get; set; }

        protected override NormalInventoryItemView GetView() {
            return view;
        }
    }
}
