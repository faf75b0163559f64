/*
 * Lists the join requests pending for the player's current guild. Awake instantiates one row
 * prefab per allowed pending request and keeps them as a fixed pool. Show activates the popup and
 * refills that pool from the guild data in UserData. The header shows the request text, then the
 * count over the maximum; with 3 requests and a maximum of 10, it ends in "3/10".
 */
using rot.main.guild;
using System;
using Guid = System.Guid;
using Object = UnityEngine.Object;
using strange.extensions.mediation.impl;
using UnityEngine;
using drataTo.Utils.Core;

public class GuildJoiningRequestPendingPopup : BasePopup {
    public UILabel lb_requestCount;

    public UIGrid grid;

	public GameObject btn_close;

    private GuildJoiningRequestPendingPopupRowView[] rowViews;

    protected override void Awake() {
        base.Awake();
        InitRow();

		UIEventListener.Get(btn_close).onClick += Hide;
    }

    public void Show() {
        NGUITools.SetActiveSelf(gameObject, true);
        UpdateData();
    }

    private int GetRequestCount() {
        return Service.Get<UserData>().userGuildData.joinedGuild.guildJoiningRequests.Length;
    }

    private void InitRow() {
        var prefab = Resources.Load<GameObject>("GUIPrefabs/Guild/GuildJoiningRequestPendingRow");
        // The pool size equals the maximum number of pending requests, so every request within
        // that limit has a row.
        for(int i = 0; i < GuildUtils.MaxGuildPendingRequest(); i++) {
            var go = NGUITools.AddChild(grid.gameObject, prefab);
        }
        // Read back from the grid after creation, including inactive rows.
        rowViews = grid.GetComponentsInChildren<GuildJoiningRequestPendingPopupRowView>(true);
    }

    private void UpdateData() {
        lb_requestCount.text = LocalizationText.REQUEST + " : " + GetRequestCount() + "/" + GuildUtils.MaxGuildPendingRequest();

        var requests = Service.Get<UserData>().userGuildData.joinedGuild.guildJoiningRequests;
        var uscroll = GetComponentInChildren<UIScrollView>();
        uscroll.ResetPosition();
        for(int i = 0; i < rowViews.Length; i++) {
            // Rows past the request count are hidden, so leftovers from an earlier fill do not
            // stay visible.
            if(i < requests.Length) {
                rowViews[i].Show(requests[i]);
            }
            else {
                rowViews[i].Hide();
            }
        }
        grid.Reposition();
    }
}
