/*
 * Connects the message popup view to application signals and its own buttons. OnRegister
 * subscribes the remove, stop and fail signals, the collect-all button and every tab button, and
 * OnRemove undoes each of those subscriptions. Each handler only forwards to the matching view
 * method. The stop handler does nothing, and the injected collect popup signal is not used in this
 * mediator. OnDestroy also calls OnRemove, so the listeners are detached when the mediator's
 * object is destroyed.
 */
#region

using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.view;
using rot.net;
using rot.net.command;
using rot.net.handler;
using rot.net.model;
using strange.extensions.mediation.impl;

#endregion

namespace rot.main.mediator {
    public class MessageMediator : Mediator {
        #region inject region

        [Inject]
        public MessagePopup view { get; set; }

        [Inject]
        public OnRemoveMessageSignal removeSignal { get; set; }

        [Inject]
        public OnStopReadMessageSignal stopSignal { get; set; }

        [Inject]
        public OnReadMessageFailSignal failSignal { get; set; }

        [Inject]
        public ShowCollectGiftPopupSignal collectPopupSignal { get; set; }

        #endregion

        #region override

        public override void OnRegister() {	
            this.removeSignal.AddListener(this.RemoveMessage);
            this.stopSignal.AddListener(this.StopCollect);
            this.failSignal.AddListener(this.OnFail);
            this.view.collectAllBtn.clickSignal.AddListener(this.CollectAll);

            // Each tab's click signal carries its MessageTabType, and all tabs share the one
            // SelectTab handler.
            for (int i = 0; i < this.view.tabs.Length; i++) {
                this.view.tabs[i].clickSignal.AddListener(this.SelectTab);
            }
        } 

        public override void OnRemove() {
            this.removeSignal.RemoveListener(this.RemoveMessage);
            this.stopSignal.RemoveListener(this.StopCollect);
            this.failSignal.RemoveListener(this.OnFail);
            this.view.collectAllBtn.clickSignal.RemoveListener(this.CollectAll);

            for (int i = 0; i < this.view.tabs.Length; i++) {
                this.view.tabs[i].clickSignal.RemoveListener(this.SelectTab);
            }
        }

        #endregion

        #region on destroy

        /// <summary>
        /// Detaches the listeners when the object is destroyed, so the injected signals do not keep
        /// calling into this mediator.
        /// </summary>
        void OnDestroy() {
            this.OnRemove();
        }

        #endregion

        #region collect methods

        void CollectAll() {
            this.view.CollectAll();
        }

        /// <summary>
        /// Stop-reading signals are subscribed but have no effect.
        /// </summary>
        void StopCollect() {
        }

        #endregion

        #region methods

        void SelectTab(MessageTabType tabType) {
            this.view.SetCurrentTab(tabType);
        }

        void RemoveMessage(ItemInfo gift) {
            this.view.OnRemoveMessage(gift);
        }

        void OnFail(string error) {
            this.view.OnFailMessage(error);
        }
		#endregion
    }
}
