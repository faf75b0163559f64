/*
 * One row in the player's list of sent join requests, showing the target guild's name, level
 * requirement, slogan, member count and flag. The row's button dispatches a cancel with the stored
 * request id. The row hides only when OnCancel later receives that same id, and then the parent
 * grid is repositioned. Tapping the row shows the request id as a tooltip in debug builds only.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.main.guild {
    public class GuildJoiningRequestRowView : View {
        public UIWidget container_flag;
        public UILabel lb_name;
        public UILabel lb_member;
        public UILabel lb_level;
        public UILabel lb_slogan;
        public GameObject btn_join;

        private GuildFlagView flagView;

        private GuildJoiningRequest request;

        protected override void Awake() {
            base.Awake();
            // The flag is spawned once under the container at 0.7 scale and reused by every Show.
            flagView = GuildUtils.SpawnFlag(container_flag.gameObject, new Vector3(.7f, .7f, .7f)).GetComponent<GuildFlagView>();
            UIEventListener.Get(btn_join).onClick += Cancel;
            UIEventListener.Get(gameObject).onClick += ViewInfo;
        }

        public void Hide() {
            NGUITools.SetActiveSelf(gameObject, false);
        }

        public void Show(GuildJoiningRequest request) {
            NGUITools.SetActiveSelf(gameObject, true);
            this.request = request;
            lb_name.text = request.name;
            lb_level.text = LocalizationText.LV + request.levelRequirement.ToString();
            lb_slogan.text = request.slogan;
            // Member count over the guild maximum, for example "12/30".
            lb_member.text = request.memberCount + "/" + GuildUtils.GuildMaxMember();
            flagView.Show(GuildUtils.GetGuildFlagInfo(request.icon), (GuildFlagColorType)request.iconColor);
        }

        public void OnCancel(string requestId) {
            if(NGUITools.GetActive(gameObject)) {
                // All rows listen to the same signal, so the id check keeps other rows visible.
                if(request != null && request.requestId == requestId) {
                    Hide();
                    var grid = NGUITools.FindInParents<UIGrid>(gameObject);
                    grid.Reposition();
                }
            }
        }

        void Cancel(GameObject o) {
            // Only requests the cancel; hiding waits for OnCancel to receive the same id.
            Service.Get<SignalManager>().sendCancelGuildJoiningSignal.Dispatch(request.requestId);
        }

        void ViewInfo(GameObject o) {
            if(Utils.IsDebugBuild() && request != null) {
                Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter("Request Id: " + request.requestId, new Vector3(0, 20, 0), o, 3f));
            }
        }
    }
}
