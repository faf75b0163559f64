/*
 * Draws one promotion-candidate row and starts the promote flow from its button. Show fills the
 * avatar, level, last-seen time and donation from a member entry. SetLeader reads the promotion
 * cooldown again at click time, so a row drawn during the cooldown becomes usable once it has
 * passed, without redrawing. When promotion is allowed it dispatches the member to the promote
 * confirmation popup; otherwise it shows a tooltip.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.guild;
using rot.net.model.send;
using UnityEngine;

namespace rot.main.guild
{
    public class GuildSetLeaderPopupRowView : strange.extensions.mediation.impl.View
    {
        public UITexture avatar;
        public UILabel lb_level;
        public UILabel lb_name;
        public UILabel lb_onlineTime;
        public UILabel lb_donate;
        public GameObject btn_setLeader;

        private GuildMemberData data;
        private float time;

        protected override void Awake()
        {
            base.Awake();
            UIEventListener.Get(btn_setLeader).onClick += SetLeader;
        }

        public void Hide()
        {
            NGUITools.SetActiveSelf(gameObject, false);
        }

        public void Show(GuildMemberData info)
        {
            NGUITools.SetActiveSelf(gameObject, true);
            Assets.Scripts.net.model.userdata.Guild joinedGuild = Service.Get<UserData>().userGuildData.joinedGuild;
            data = info;
            Utils.GetAvatar(info.avatar, avatar);
            lb_name.text = info.displayName;
            lb_level.text = UserTools.GetLevel(int.Parse(info.exp)).ToString();
            // Offline time is the current epoch seconds minus lastLoginTimeInSeconds: a current
            // time of 1000 and a last login of 400 give 600 seconds, formatted and followed by the
            // ago text.
            lb_onlineTime.text = info.isOnline ? LocalizationText.MEMBER_LIST_POPUP_MEMBER_ONLINE : Utils.LongTimeToString((long)(RotTime.GetCurrentTime() - Utils.epoch).TotalSeconds - long.Parse(info.lastLoginTimeInSeconds), 1, 10, false) + " " + LocalizationText.AGO;
            lb_donate.text = joinedGuild.GetCoinDonate(info.userId).ToString();
            CheckStatus();
        }

        void CheckStatus()
        {
        }

        bool IsEnable()
        {
            // A cooldown of exactly zero already counts as ready.
            return GetCoolDown() <= 0;
        }

        long GetCoolDown()
        {
            return GuildUtils.GetCooldownPromoteMember(long.Parse(Service.Get<UserData>().userGuildData.guildMasterPromotionTimeInSeconds));
        }

        void SetLeader(GameObject o)
        {
            if (IsEnable())
            {
                Service.Get<SignalManager>().showGuildPromoteMemberConfirmPopupSignal.Dispatch(data);
            }
            else
            {
                // The tooltip is offset 20 units upward from the clicked button and lasts 3
                // seconds.
                Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(LocalizationText.GUILD_PROMOTE_MEMBER_WAIT_FOR_PENALTY_TIME, new Vector3(0, 20, 0), o, 3f));
            }
        }

        void Update()
        {
            // Once at least one second has passed since the last run, records the time and calls
            // CheckStatus.
            if (Time.time - time >= 1)
            {
                time = Time.time;
                CheckStatus();
            }
        }
    }
}
