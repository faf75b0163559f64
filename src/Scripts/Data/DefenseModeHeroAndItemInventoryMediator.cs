/*
 * Supplies the defense-mode inventory view to the shared hero-and-item inventory mediator logic
 * through GetView.
 */
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.defense {
    public class DefenseModeInventoryMediator : AbsHeroAndItemInventoryMediator {
        [Inject]
        public DefenseModeInventoryView view { get; set; }

        protected override NormalInventoryView GetView() {
            return view;
        }
    }
}
