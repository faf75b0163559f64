/*
 * Mediator that refreshes GuildInnSelectTargetHeroPopup whenever the selected equipment-target
 * hero changes. The refresh happens only while the popup's game object is active, and the listener
 * is removed on remove and on destroy.
 */
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.mediator
{
    public class GuildInnSelectTargetHeroMediator : Mediator
    {
        [Inject]
        public GuildInnSelectTargetHeroPopup view { get; set; }
        [Inject]
        public OnChangeEquipmentSelectHeroSignal onChangeEquipmentSelectHeroSignal { get; set; }

        public override void OnRegister()
        {
            onChangeEquipmentSelectHeroSignal.AddListener(UpdateData);
        }

        public override void OnRemove()
        {
            onChangeEquipmentSelectHeroSignal.RemoveListener(UpdateData);
        }

        private void OnDestroy()
        {
            OnRemove();
        }

        private void UpdateData()
        {
            if (NGUITools.GetActive(gameObject))
            {
                view.UpdateData();
            }
        }
    }
}
