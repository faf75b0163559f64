/*
 * Shows the guild check-in reward popup. Show activates the object, fills one row for each
 * check-in order configured for the joined guild's level, then writes the check-in counts and the
 * guild coin reward into the labels. Rows are collected once in Awake, so the prefab fixes how
 * many can appear; unused rows are hidden. UpdateCheckIn can be called again on its own to refresh
 * only the labels. Activation triggers OnEnable, which waits two frames before repositioning the
 * table so the rows toggled by ShowRow are laid out.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.guild;
using System.Collections;

public class GuildCheckInRewardPopup : BasePopup
{

    public UILabel lb_yesterDay;
    public UILabel lb_today;
    public UILabel lb_gcCheckIn;
    public UILabel lb_checkInNotice;
    public UITable table_desc;
    public UnityEngine.GameObject btn_close;

    private GuildCheckInRewardPopupRowView[] rowViews;

    protected override void Awake()
    {
        base.Awake();
        // Passing true also collects rows that start inactive, so every row in the prefab is
        // available to ShowRow.
        this.rowViews = this.GetComponentsInChildren<GuildCheckInRewardPopupRowView>(true);
        UIEventListener.Get(this.btn_close).onClick += this.Hide;
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Show activates the object, which runs this, before ShowRow toggles the rows, so the
        // table layout has to happen later.
        RotCoroutiner.StartCoroutine(DelayUpdateTable());
    }

    IEnumerator DelayUpdateTable()
    {
        // Waits two frames so the rows shown or hidden by ShowRow, which runs after activation,
        // are in place before Reposition.
        yield return null;
        yield return null;
        this.table_desc.Reposition();
    }

	public void Show()
    {
        NGUITools.SetActiveSelf(this.gameObject, true);
        ShowRow();
        UpdateCheckIn();
    }

    private void ShowRow()
    {
        // Requires the user to have a joined guild, since its level selects the check-in orders.
        Guild guild = Service.Get<UserData>().userGuildData.joinedGuild;
        var checkInOrders = Service.Get<ConfigManager>().GetGuildConfig().GetCheckInOrderInfos(guild.level);
        for (int i = 0; i < this.rowViews.Length; i++)
        {
            // Example: with 5 row views and 3 orders, rows 0 to 2 show orders 0 to 2 and rows 3
            // and 4 are hidden; with 6 orders, the sixth is not displayed.
            if (i < checkInOrders.Count)
            {
                this.rowViews[i].Show(checkInOrders[i]);
            }
            else
            {
                this.rowViews[i].Hide();
            }
        }
    }


    public void UpdateCheckIn()
    {
        this.lb_checkInNotice.text = string.Format(Localization.Get("CHECK_IN_REWARD_POPUP_NOTICE_3"), GuildUtils.GuildCoinCheckIn());
        this.lb_gcCheckIn.text = GuildUtils.GuildCoinCheckIn().ToString();
        this.lb_yesterDay.text = string.Format(LocalizationText.CHECK_IN_YESTERDAY, GetCheckInYesterday());
        this.lb_today.text = string.Format(LocalizationText.CHECK_IN_TODAY, GetCheckInToDay());
    }

    private int GetCheckInYesterday()
    {
        // Uses the CheckIn() value from the joined guild's yesterday record; GetCheckInToDay reads
        // the same value from today's record.
        return Service.Get<UserData>().userGuildData.joinedGuild.GetYesterdayCheckInData().CheckIn();
    }

    private int GetCheckInToDay()
    {
        return Service.Get<UserData>().userGuildData.joinedGuild.GetToDayCheckInData().CheckIn();
    }
}
