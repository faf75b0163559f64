/*
 * Mediator that connects three signals to GuildInnPopup: a reshow calls Show, a rent refresh calls
 * RefreshRent, and a borrow refresh calls RefreshBorrow. The listeners are added on register and
 * removed on remove.
 */
using rot.main.guild;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.mediator
{
    public class GuildInnMediator : Mediator
    {
        [Inject]
        public GuildInnPopup view { get; set; }
        [Inject]
        public ReShowGuildInnPopupSignal reshowSignal { get; set; }
        [Inject]
        public OnRefreshGuildInnRentSignal refreshRentSignal { get; set; }
        [Inject]
        public OnRefreshGuildInnBorrowSignal refreshBorrowSignal { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();
            reshowSignal.AddListener(view.Show);
            refreshRentSignal.AddListener(view.RefreshRent);
            refreshBorrowSignal.AddListener(view.RefreshBorrow);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            reshowSignal.RemoveListener(view.Show);
            refreshRentSignal.RemoveListener(view.RefreshRent);
            refreshBorrowSignal.RemoveListener(view.RefreshBorrow);
        }

        private void OnDestroy()
        {
            // OnDestroy also calls OnRemove, so the listeners are dropped when the object is
            // destroyed, even if the framework has already run OnRemove.
            OnRemove();
        }
    }
}
