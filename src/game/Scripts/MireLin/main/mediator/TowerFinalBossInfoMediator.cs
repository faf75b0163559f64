/*
 * Mediator that routes floor-change and tower-change signals straight to the view's ChangeFloor
 * and ChangeTower, then initializes the view. OnRemove removes the same delegates and also runs
 * from OnDestroy. Removal matches on target and method, so view must be the same object as at
 * registration.
 */
using rot.main.view;
using UnityEngine;
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class TowerFinalBossInfoMediator : Mediator
    {
        [Inject]
        public TowerFinalBossInfoView view { get; set; }

        [Inject]
        public ChangeToDFloorSignal changeToDFloorSignal { get; set; }

        [Inject]
        public ChangeToDTowerSignal changeToDTowerSignal { get; set; }

        public override void OnRegister()
        {
            changeToDFloorSignal.AddListener(view.ChangeFloor);
            changeToDTowerSignal.AddListener(view.ChangeTower);
            view.Init();
        }

        public override void OnRemove()
        {
            changeToDFloorSignal.RemoveListener(view.ChangeFloor);
            changeToDTowerSignal.RemoveListener(view.ChangeTower);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}
