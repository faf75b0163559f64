/*
 * Draws one member row of the guild member list and acts on its single button according to the
 * list mode. The popup calls Show with a member and a mode. After that, the row tracks the mode
 * through OnChangeViewStatus and removes itself through OnKickMember; GuildMemberListRowMediator
 * wires both. In kick mode the button asks for confirmation before dispatching a kick request. In
 * visit mode it opens a visit confirmation that, on OK, goes to the guild home town.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.guild;
using rot.main.model;
using UnityEngine;

namespace rot.main.guild
{
    public class GuildMemberListPopupRowView : strange.extensions.mediation.impl.View
    {
        public UITexture avatar;
        public UISprite sp_leader;
        public UISprite sp_button;
        public UILabel lb_level;
        public UILabel lb_name;
        public UISprite sp_online;
        public UILabel lb_donate;
        public GameObject wg_mask;

        /// <summary>
        /// Member last passed to Show; null until then, which OnKickMember checks.
        /// </summary>
        private GuildMemberData data;
        private GuildMemberListPopupViewStatus status;

        protected override void Awake()
        {
            base.Awake();
            UIEventListener.Get(sp_button.gameObject).onClick += ClickButton;
        }

        public void Show(GuildMemberData info, GuildMemberListPopupViewStatus status)
        {
            NGUITools.SetActiveSelf(gameObject, true);
            Assets.Scripts.net.model.userdata.Guild joinedGuild = Service.Get<UserData>().userGuildData.joinedGuild;
            this.status = status;
            data = info;
            Utils.GetAvatar(info.avatar, avatar);
            lb_name.text = info.displayName;
            // exp must be integer text, because int.Parse throws on anything else.
            lb_level.text = UserTools.GetLevel(int.Parse(info.exp)).ToString();
            sp_online.spriteName = info.isOnline ? "icon_online" : "icon_offline";
            sp_online.MakePixelPerfect();
            lb_donate.text = joinedGuild.GetCoinDonate(info.userId).ToString();
            NGUITools.SetActiveSelf(sp_leader.gameObject, IsGuildMaster(info.userId));
            // Offline members get the mask overlay.
            NGUITools.SetActiveSelf(wg_mask, !info.isOnline);

            // The name and donation texts just changed, so the tables holding them are laid out
            // again.
            FindTableAndReposition(lb_name.gameObject);
            FindTableAndReposition(lb_donate.gameObject);
            CheckStatus();
        }

        bool IsGuildMaster(string userId)
        {
            return GuildUtils.IsGuildMaster(userId, Service.Get<UserData>().userGuildData.joinedGuild);
        }

        void FindTableAndReposition(GameObject obj)
        {
            // Needs a UITable above the given object; FindInParents returns null when none is
            // found.
            UITable uITable = NGUITools.FindInParents<UITable>(obj.gameObject);
            uITable.Reposition();
        }

        public void Hide()
        {
            NGUITools.SetActiveSelf(gameObject, false);
        }

        public void OnChangeViewStatus(GuildMemberListPopupViewStatus status)
        {
            this.status = status;
            CheckStatus();
        }

        public void OnKickMember(string memberId)
        {
            // Every row hears the kick signal, so only an active row holding the kicked member's
            // id hides itself, and the grid then closes the gap.
            if (NGUITools.GetActive(gameObject) && data != null && data.userId == memberId)
            {
                UIGrid uIGrid = NGUITools.FindInParents<UIGrid>(gameObject);
                NGUITools.SetActiveSelf(gameObject, false);
                uIGrid.Reposition();
            }
        }

        void CheckStatus()
        {
            string spriteName = (status == GuildMemberListPopupViewStatus.KICK) ? "button_kick" : "home";
            sp_button.spriteName = spriteName;
            // Free aspect lets MakePixelPerfect use the sprite's own size. Switching to
            // BasedOnWidth before setting the width makes the height follow that aspect, so a
            // 110x60 sprite ends up 55x30.
            sp_button.keepAspectRatio = UIWidget.AspectRatioSource.Free;
            sp_button.MakePixelPerfect();
            sp_button.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
            sp_button.width = 55;
        }

        void ClickButton(GameObject o)
        {
            switch (status)
            {
                case GuildMemberListPopupViewStatus.KICK:
                    EventDelegate okDelegate = new EventDelegate(delegate ()
                    {
                        // data.userId is read when OK is pressed, not when the row button was
                        // clicked.
                        Service.Get<SignalManager>().sendKickGuildMemberSignal.Dispatch(data.userId);
                    });
                    string message = string.Format(LocalizationText.ARE_YOU_WANT_KICK_MEMBER, data.displayName);
                    Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty, message, null, okDelegate, LocalizationText.CANCEL_UPCASE, LocalizationText.KICK_OUT));
                    break;

                case GuildMemberListPopupViewStatus.VIEW_INFO:
                    string[] param = new string[] { data.displayName, data.userId };
                    EventDelegate okDelegate1 = new EventDelegate(() =>
                    {
                        // The signal that opens this member list is handed over together with the
                        // destination.
                        Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.GUILD_HOME_TOWN, Service.Get<SignalManager>().showGuildMemberListPopupSignal);
                    });
                    Service.Get<SignalManager>().showVisitUserConfirmPopupSignal.Dispatch(Purpose.SCENARIO_1, param, okDelegate1);
                    break;
            }
        }
    }

    public class GuildMemberListRowMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public GuildMemberListPopupRowView view { get; set; }

        [Inject]
        public ChangeGuildMemberListViewStatusSignal changeGuildMemberListViewStatusSignal { get; set; }

        [Inject]
        public GmOnNotifyKickedGuildMemberSignal gmOnNotifyKickedGuildMemberSignal { get; set; }

        /// <summary>
        /// Each row follows mode changes and kick notifications while it is registered.
        /// </summary>
        public override void OnRegister()
        {
            changeGuildMemberListViewStatusSignal.AddListener(view.OnChangeViewStatus);
            gmOnNotifyKickedGuildMemberSignal.AddListener(view.OnKickMember);
        }

        public override void OnRemove()
        {
            changeGuildMemberListViewStatusSignal.RemoveListener(view.OnChangeViewStatus);
            gmOnNotifyKickedGuildMemberSignal.RemoveListener(view.OnKickMember);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}
