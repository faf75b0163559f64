/*
 * Supplies the defense-mode hero-and-item popup to the shared hero-and-item mediator logic through
 * GetView.
 */
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.defense {
    public class DefenseModeHeroAndItemMediator : AbsHeroAndItemMediator {
        [Inject]
        public DefenseModeHeroAndItemPopup view { get; set; }

        protected override HeroAndItemPopup GetView() {
            return view;
        }
    }
}
