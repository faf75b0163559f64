/*
 * Supplies the defense-mode info view to the shared defense-mode mediator logic through GetView.
 */
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.defense {
    public class DefenseModeInfoMediator : AbsDefenseModeMediator {
        [Inject]
        public DefenseModeInfoView view { get; set; }

        protected override AbsDefenseModeView GetView() {
            return view;
        }
    }
}
