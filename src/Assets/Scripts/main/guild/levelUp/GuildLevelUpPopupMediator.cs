/*
 * Refreshes the level-up popup by routing three signals to view.UpdateData: a change in the
 * guild's total coin, and a guild level-up from either the master's or the member's signal. The
 * listeners are removed in OnRemove and again when the mediator is destroyed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;


namespace rot.main.guild {
    public class GuildLevelUpPopupMediator : Mediator {
        [Inject]
        public GuildLevelUpPopup view { get; set; }

        [Inject]
        public UpdateGuildTotalCoinSignal updateGuildTotalCoinSignal { get; set; }

        [Inject]
        public GmOnGuildLevelUpSignal gmOnGuildLevelUpSignal { get; set; }

        [Inject]
        public MemberOnGuildLevelUpSignal memberOnGuildLevelUpSignal { get; set; }

        public override void OnRegister() {
            updateGuildTotalCoinSignal.AddListener(view.UpdateData);
            gmOnGuildLevelUpSignal.AddListener(view.UpdateData);
            memberOnGuildLevelUpSignal.AddListener(view.UpdateData);
        }

        public override void OnRemove() {
            updateGuildTotalCoinSignal.RemoveListener(view.UpdateData);
            gmOnGuildLevelUpSignal.RemoveListener(view.UpdateData);
            memberOnGuildLevelUpSignal.RemoveListener(view.UpdateData);
        }

        void OnDestroy() {
            OnRemove();
        }
    }
}
