/*
 * Shows the joined guild's member list in a scrollable grid, and lets the guild master switch it
 * between a visit mode and a kick mode. Rows are created once in Awake from a prefab. Every Show
 * or status change rebuilds the sorted member array, fills the first rows with it and hides the
 * rest. The kick button does not switch the mode itself: it dispatches the toggled status through
 * the SignalManager. The popup changes only when OnChangeViewStatus is called, which the mediator
 * at the end subscribes to ChangeGuildMemberListViewStatusSignal.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.guild;
using rot.main.model;
using System.Collections.Generic;
using UnityEngine;

public class GuildMemberListPopup : BasePopup
{
    public UILabel lb_memberCount;
    public GameObject btn_close;
    public GameObject btn_kick;
    public UILabel lb_buttonKick;
    public UILabel lb_visit;
    public UIGrid grid;

    /// <summary>
    /// Created once in InstantiateRow and reused; row i shows memberInfos[i] or is hidden.
    /// </summary>
    private GuildMemberListPopupRowView[] rowViews;
    private GuildMemberData[] memberInfos;
    /// <summary>
    /// Current mode; Show resets it to VIEW_INFO, so the popup opens in visit mode each time.
    /// </summary>
    private GuildMemberListPopupViewStatus status;

    protected override void Awake()
    {
        base.Awake();
        InstantiateRow();
        UIEventListener.Get(btn_close).onClick += Hide;
        UIEventListener.Get(btn_kick).onClick += ChangeViewStatus;
    }

    public void Show()
    {
        NGUITools.SetActiveSelf(gameObject, true);
        status = GuildMemberListPopupViewStatus.VIEW_INFO;
        // Only the guild master gets the button that toggles kick mode.
        NGUITools.SetActiveSelf(btn_kick, IsGuildMaster());
        CheckViewStatus();
        InitRow();
    }

    bool IsGuildMaster()
    {
        UserData user = Service.Get<UserData>();
        Assets.Scripts.net.model.userdata.Guild joinedGuild = Service.Get<UserData>().userGuildData.joinedGuild;
        return GuildUtils.IsGuildMaster(user.userId, joinedGuild);
    }

    /// <summary>
    /// In KICK mode any member for whom IsGuildMaster is true is skipped, so a 6-member guild lists
    /// 5 rows; in VIEW_INFO all members are kept. Both lists are then ordered by
    /// GuildUtils.ComparerGuildMember.
    /// </summary>
    GuildMemberData[] Sort(GuildMemberListPopupViewStatus status)
    {
        GuildMemberData[] members = Service.Get<UserData>().userGuildData.joinedGuild.guildMembers;
        List<GuildMemberData> result = new List<GuildMemberData>();
        Assets.Scripts.net.model.userdata.Guild guild = Service.Get<UserData>().userGuildData.joinedGuild;
        for (int i = 0; i < members.Length; i++)
        {
            if (status == GuildMemberListPopupViewStatus.KICK && GuildUtils.IsGuildMaster(members[i].userId, guild))
            {
                continue;
            }
            result.Add(members[i]);
        }
        result.Sort(GuildUtils.ComparerGuildMember);
        return result.ToArray();
    }

    public void OnChangeViewStatus(GuildMemberListPopupViewStatus status)
    {
        this.status = status;
        CheckViewStatus();
        InitRow();
    }

    void InitMemberCount()
    {
        lb_memberCount.text = LocalizationText.MEMBER_LIST_POPUP_MEMBER + " : " +
                              memberInfos.Length + "/" + GuildUtils.GuildMaxMember();
    }

    void InitRow()
    {
        // Rebuilt from the current guild data on each call, so kicks or joins since the last call
        // are picked up.
        memberInfos = Sort(status);
        InitMemberCount();
        UIScrollView sv = GetComponentInChildren<UIScrollView>();
        // Scrolls back to the start before the rows change.
        sv.ResetPosition();
        for (int i = 0; i < rowViews.Length; i++)
        {
            if (i < memberInfos.Length)
            {
                rowViews[i].Show(memberInfos[i], status);
            }
            else
            {
                rowViews[i].Hide();
            }
        }
        // Lays the grid out again after rows were shown or hidden.
        grid.Reposition();
    }

    void Hide(GameObject o)
    {
        Hide();
    }

    void ChangeViewStatus(GameObject o)
    {
        // Flips between KICK and VIEW_INFO; the field is only updated later, when the signal
        // reaches OnChangeViewStatus.
        GuildMemberListPopupViewStatus _status = status == GuildMemberListPopupViewStatus.KICK ? GuildMemberListPopupViewStatus.VIEW_INFO : GuildMemberListPopupViewStatus.KICK;
        Service.Get<SignalManager>().changeGuildMemberListViewStatusSignal.Dispatch(_status);
    }

    void CheckViewStatus()
    {
        // In visit mode the toggle button shows the kick text and the column label shows visit. In
        // kick mode the toggle shows the member-list text and the column label shows the kick
        // text.
        string txtKick = (status == GuildMemberListPopupViewStatus.VIEW_INFO) ? Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, Localization.Get("GUILD_MEMBER_POPUP_KICK")) : LocalizationText.MEMBER_LIST_POPUP_MEMBER_LIST;
        string txtVisit = (status == GuildMemberListPopupViewStatus.VIEW_INFO) ? LocalizationText.MEMBER_LIST_POPUP_VISIT : Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, Localization.Get("GUILD_MEMBER_POPUP_KICK"));
        lb_buttonKick.text = txtKick;
        lb_visit.text = txtVisit;
    }

    void InstantiateRow()
    {
        GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Guild/GuildMemberListRow");
        int maxMember = GuildUtils.MaxGuildMember();
        for (int i = 0; i < maxMember; i++)
        {
            GameObject o = NGUITools.AddChild(grid.gameObject, prefab);
        }
        // Passing true also collects rows whose GameObject is inactive, so every created row is
        // found.
        rowViews = grid.gameObject.GetComponentsInChildren<GuildMemberListPopupRowView>(true);
    }
}

namespace rot.main.guild
{
    public class GuildMemberListPopupMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public GuildMemberListPopup view { get; set; }

        [Inject]
        public ChangeGuildMemberListViewStatusSignal changeGuildMemberListViewStatusSignal { get; set; }

        public override void OnRegister()
        {
            // The popup follows every status change dispatched on this signal, including the ones
            // from its own kick button.
            changeGuildMemberListViewStatusSignal.AddListener(view.OnChangeViewStatus);
        }

        public override void OnRemove()
        {
            changeGuildMemberListViewStatusSignal.RemoveListener(view.OnChangeViewStatus);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}
