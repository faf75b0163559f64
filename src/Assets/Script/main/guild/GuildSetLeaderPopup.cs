/*
 * Lists every guild member except the current master as candidates for the leader role, with a
 * live promotion cooldown line. Show gathers and sorts the candidates, writes the count and the
 * cooldown, and fills the prebuilt rows. Update then rewrites the cooldown about once a second
 * while the popup is active. Each row's own button decides whether a promotion may start, and the
 * mediator hides the popup when a promotion succeeds.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.guild;
using rot.net.model.send;
using System.Collections.Generic;
using UnityEngine;

public class GuildSetLeaderPopup : BasePopup
{
    public UILabel lb_memberCount;
    public UIGrid grid;
    public UILabel lb_cooldown;
    public GameObject btn_close;
    private GuildSetLeaderPopupRowView[] rowViews;
    private GuildMemberData[] memberInfos;
    /// <summary>
    /// Time.time of the last cooldown refresh; starts at 0.
    /// </summary>
    private float time;

    protected override void Awake()
    {
        base.Awake();
        InstantiateRow();
        UIEventListener.Get(btn_close).onClick += Hide;
    }

    public void Show()
    {
        NGUITools.SetActiveSelf(gameObject, true);
        memberInfos = GetListMember();
        InitMemberCount();
        InitCooldown();
        InitRow();
    }

    GuildMemberData[] GetListMember()
    {
        List<GuildMemberData> result = new List<GuildMemberData>();
        Assets.Scripts.net.model.userdata.Guild joinedGuild = Service.Get<UserData>().userGuildData.joinedGuild;
        for (int i = 0; i < joinedGuild.guildMembers.Length; i++)
        {
            // The master is matched against guildMasterUserId directly rather than through
            // GuildUtils.
            if (joinedGuild.guildMembers[i].userId != joinedGuild.guildMasterUserId)
            {
                result.Add(joinedGuild.guildMembers[i]);
            }
        }
        result.Sort(GuildUtils.ComparerGuildMember);
        return result.ToArray();
    }

    void InstantiateRow()
    {
        GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/GUild/GuildSetLeaderRow");
        int maxMember = GuildUtils.MaxGuildMember();
        for (int i = 0; i < maxMember; i++)
        {
            GameObject o = NGUITools.AddChild(grid.gameObject, prefab);
        }
        rowViews = grid.gameObject.GetComponentsInChildren<GuildSetLeaderPopupRowView>(true);
    }

    void InitMemberCount()
    {
        // Counts candidates only, so a guild of 8 members including its master shows 7/max.
        lb_memberCount.text = LocalizationText.MEMBER_LIST_POPUP_MEMBER + " : " +
                              memberInfos.Length + "/" + GuildUtils.GuildMaxMember();
    }

    void InitCooldown()
    {
        // guildMasterPromotionTimeInSeconds is numeric text parsed with long.Parse; a result of 0
        // or less means no wait and clears the label.
        long cd = GuildUtils.GetCooldownPromoteMember(long.Parse(Service.Get<UserData>().userGuildData.guildMasterPromotionTimeInSeconds));
        lb_cooldown.text = cd > 0 ? string.Format(LocalizationText.WAIT_TIME_TO_PROMOTE_MEMBER, Utils.TimeToString((int)cd)) : string.Empty;
    }

    void InitRow()
    {
        for (int i = 0; i < rowViews.Length; i++)
        {
            if (i < memberInfos.Length)
            {
                rowViews[i].Show(memberInfos[i]);
            }
            else
            {
                rowViews[i].Hide();
            }
        }
        grid.Reposition();
    }

    void Update()
    {
        // Strictly more than one second must pass, and Update only runs while the GameObject is
        // active.
        if (Time.time - time > 1)
        {
            time = Time.time;
            InitCooldown();
        }
    }
}

namespace rot.main.guild
{
    public class GuildSetLeaderPopupMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public GuildSetLeaderPopup view { get; set; }

        [Inject]
        public GmOnPromoteGuildMemberSuccessSignal gmOnPromoteGuildMemberSuccessSignal { get; set; }

        public override void OnRegister()
        {
            gmOnPromoteGuildMemberSuccessSignal.AddListener(view.Hide);
        }

        public override void OnRemove()
        {
            gmOnPromoteGuildMemberSuccessSignal.RemoveListener(view.Hide);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }

    public class GuildSetLeaderPopupRowMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public GuildSetLeaderPopupRowView view { get; set; }

        public override void OnRegister()
        {
        }

        public override void OnRemove()
        {
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}
