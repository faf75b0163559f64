/*
 * One row in the pending join-request popup, showing the applicant's avatar, level, name and
 * online status, with buttons to visit the applicant, accept or deny. Accept and Deny only
 * dispatch the answer with the stored request id. The row stays visible until RemoveRequest
 * receives that same id, which hides it and repositions the parent grid.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.main.guild {
    public class GuildJoiningRequestPendingPopupRowView : View {
        public UITexture avatar;
        public UILabel lb_level;
        public UILabel lb_name;
        public UILabel lb_onlineTime;
        public GameObject btn_home;
        public GameObject btn_accept;
        public GameObject btn_deny;

        /// <summary>
        /// Set by Show and read by the button handlers and by RemoveRequest. It is null until Show
        /// first runs.
        /// </summary>
        private GuildJoiningRequestWithUserData request;

        protected override void Awake() {
            base.Awake();
            UIEventListener.Get(btn_home).onClick += Home;
            UIEventListener.Get(btn_accept).onClick += Accept;
            UIEventListener.Get(btn_deny).onClick += Deny;
        }

        public void Show(GuildJoiningRequestWithUserData request) {
            NGUITools.SetActiveSelf(gameObject, true);
            this.request = request;
            Utils.GetAvatar(request.avatar, avatar);
            // exp arrives as a string and is parsed before the level is computed; a non-numeric
            // value makes int.Parse throw.
            lb_level.text = UserTools.GetLevel(int.Parse(request.exp)).ToString();
            lb_name.text = request.displayName;
            // An offline row shows the seconds since last login: now minus the epoch in whole
            // seconds, minus the stored login seconds. For example, 1000000 - 996400 = 3600, which
            // is formatted and followed by the "ago" text.
            lb_onlineTime.text = request.isOnline ? LocalizationText.MEMBER_LIST_POPUP_MEMBER_ONLINE : Utils.LongTimeToString((long)(RotTime.GetCurrentTime() - Utils.epoch).TotalSeconds - long.Parse(request.lastLoginTimeInSeconds), 1, 10, false) + " " + LocalizationText.AGO;

        }

        public void Hide() {
            NGUITools.SetActiveSelf(gameObject, false);
        }

        void Home(GameObject o) {
            string[] neighborInfo = { request.displayName, request.senderUserId };
            // Runs only if the visit is confirmed, handing GoToTakenPlaceManager the signal that
            // shows this pending-request popup.
            EventDelegate onYes = new EventDelegate(() => {
                Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.GUILD_HOME_TOWN, Service.Get<SignalManager>().showGuildJoiningRequestPendingPopupSignal);
            });
            Service.Get<SignalManager>().showVisitUserConfirmPopupSignal.Dispatch(Purpose.SCENARIO_1, neighborInfo, onYes);
        }

        void Deny(GameObject o) {
            GameLog.Log("deny", false);
            Service.Get<SignalManager>().sendRespondGuildJoiningSignal.Dispatch(request.requestId, false);
        }

        void Accept(GameObject o) {
            GameLog.Log("accept", false);
            Service.Get<SignalManager>().sendRespondGuildJoiningSignal.Dispatch(request.requestId, true);
        }

        public void RemoveRequest(string requestId) {
            // Every row receives each removal signal, so only an active row holding the same id
            // reacts.
            if(NGUITools.GetActive(gameObject)) {
                if(request != null && request.requestId == requestId) {
                    var grid = NGUITools.FindInParents<UIGrid>(gameObject);
                    // The row is deactivated first, then the grid is repositioned to account for
                    // it.
                    NGUITools.SetActiveSelf(gameObject, false);
                    grid.Reposition();
                }
            }
        }
    }
}
