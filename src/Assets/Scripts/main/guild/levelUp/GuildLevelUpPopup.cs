/*
 * Guild level-up popup showing the joined guild's name, master, member count, guild coin, flag,
 * and buildings at the current and next level. UpdateData rebuilds every part from UserData, and
 * the mediator also calls it when coin or level changes. GetStatus sorts the situation into one of
 * four cases. CheckBtn uses that case to pick which widget to show. LevelUp recomputes it, so a
 * click acts on the data at click time. Only a guild master with enough coin gets a confirm popup
 * that sends the level-up request.
 */
using UnityEngine;
using rot.main.guild;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class GuildLevelUpPopup : BasePopup {
    /// <summary>
    /// color_active tints the level-up label when the level-up is affordable. color_disable tints
    /// the label, coin text and coin icon when it is not.
    /// </summary>
    public Color color_active, color_disable;

    public UILabel lb_guildName;
    public UILabel lb_guildMasterName;
    public UILabel lb_memberCount;
    public UILabel lb_guildCoin;


    public UILabel lb_coinRequire1;
    public UILabel lb_coinRequire2;

    public UISprite icon_guildCoin;
    public UILabel lb_levelUp;

    public GameObject flag_Container;

    public UISprite btn_levelUp;
    /// <summary>
    /// Shown to non-masters in place of the button; clicking it shows a tooltip explaining that
    /// only the master can level up.
    /// </summary>
    public GameObject wg_levelUpDisable;
    public GameObject wg_maxLevel;

    public GameObject btn_close;

    private GuildFlagView guildFlagView;
    /// <summary>
    /// Found in Awake including inactive children. UpdateBuilding uses index 0 for the current
    /// level and index 1 for the next, so at least two views must exist.
    /// </summary>
    private GuildLevelUpdatePopupBuildingAvailableView[] buildingAvailableViews;
    /// <summary>
    /// Precedence comes from the order of checks in GetStatus, not from this declaration order.
    /// </summary>
    private enum Case { MAX_LEVEL, CAN_LEVELUP, NOT_ENOUGH_COIN, IS_MEMBER }

    protected override void Awake() {
        base.Awake();
        buildingAvailableViews = GetComponentsInChildren<GuildLevelUpdatePopupBuildingAvailableView>(true);
        guildFlagView = GuildUtils.SpawnFlag(flag_Container, new Vector3(1, 1, 1)).GetComponent<GuildFlagView>();
        UIEventListener.Get(btn_levelUp.gameObject).onClick += LevelUp;
        UIEventListener.Get(wg_levelUpDisable).onClick += ClickLevelUpDisable;
        UIEventListener.Get(btn_close).onClick += Hide;
    }

    public void Show() {
        NGUITools.SetActiveSelf(gameObject, true);
        UpdateData();
    }

    public void UpdateData() {
        UpdateGuildInfo();
        CheckBtn();
        UpdateFlag();
        UpdateBuilding();
    }

    private void UpdateGuildInfo() {
        var guild = Service.Get<UserData>().userGuildData.joinedGuild;
        lb_guildName.text = guild.name;
        lb_guildMasterName.text = guild.GetGuildMasterName();
        lb_guildCoin.text = guild.gc.ToString();
        lb_memberCount.text = guild.guildMembers.Length + "/" + GuildUtils.MaxGuildMember();
    }

    private void UpdateBuilding() {
        var guild = Service.Get<UserData>().userGuildData.joinedGuild;
        buildingAvailableViews[0].Show(guild.level, true);
        // The second view gets level + 1; at max level it shows the max text instead, as handled
        // in its Show.
        buildingAvailableViews[1].Show(guild.level + 1, false);
    }

    private void UpdateFlag() {
        var guild = Service.Get<UserData>().userGuildData.joinedGuild;
        var info = GuildUtils.GetGuildFlagInfo(guild.icon);
        guildFlagView.Show(info, (GuildFlagColorType)guild.iconColor);
    }

    private void CheckBtn() {
        // All three widgets are turned off first, so only the one chosen by the switch ends up
        // visible.
        NGUITools.SetActiveSelf(wg_levelUpDisable, false);
        NGUITools.SetActiveSelf(wg_maxLevel, false);
        NGUITools.SetActiveSelf(btn_levelUp.gameObject, false);

        var guild = Service.Get<UserData>().userGuildData.joinedGuild;

        var status = GetStatus();
        switch(status) {
            case Case.MAX_LEVEL:
                NGUITools.SetActiveSelf(wg_maxLevel, true);
                break;
            case Case.IS_MEMBER:
                NGUITools.SetActiveSelf(wg_levelUpDisable, true);
                // Non-masters see the cost in lb_coinRequire2, while both button cases write it to
                // lb_coinRequire1.
                lb_coinRequire2.text = GuildUtils.GetLevelUpCoinRequire(guild.level + 1).ToString();
                break;
            case Case.NOT_ENOUGH_COIN:
                NGUITools.SetActiveSelf(btn_levelUp.gameObject, true);
                // The button stays visible and clickable when coin is short; LevelUp answers that
                // case with a tooltip.
                SetButtonColor(false);
                lb_coinRequire1.text = GuildUtils.GetLevelUpCoinRequire(guild.level + 1).ToString();
                break;
            case Case.CAN_LEVELUP:
                NGUITools.SetActiveSelf(btn_levelUp.gameObject, true);
                SetButtonColor(true);
                lb_coinRequire1.text = GuildUtils.GetLevelUpCoinRequire(guild.level + 1).ToString();
                break;
        }



    }

    void LevelUp(GameObject o) {
        var status = GetStatus();
        // Status is recomputed here rather than cached from CheckBtn, so coin or level changes
        // since the last draw are respected.
        if(status == Case.CAN_LEVELUP) {
            var guild = Service.Get<UserData>().userGuildData.joinedGuild;
            EventDelegate yes = new EventDelegate(() => {
                Service.Get<SignalManager>().sendLevelGuildUpSignal.Dispatch(new rot.net.model.send.SendLevelGuildUp());
            });
            // For a level 4 guild, the text is filled with 5 and the coin cost for level 5.
            string content = string.Format(LocalizationText.LEVELING_UP_GUILD_REQUIRE, guild.level + 1, GuildUtils.GetLevelUpCoinRequire(guild.level + 1));
            Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty, content, null, yes, LocalizationText.CANCEL_UPCASE, LocalizationText.CONFIRM_UPCASE));
        }
        else if(status == Case.NOT_ENOUGH_COIN) {
            Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(LocalizationText.NOT_ENOUGH_GUILD_COIN_TO_LEVELUP, new Vector3(0, 20, 0), o, 3f));
        }
    }

    void ClickLevelUpDisable(GameObject o) {
        Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(LocalizationText.ONLY_GUILD_MASTER_CAN_LEVEL_UP_GUILD, new Vector3(0, 20, 0), o, 3f));
    }

    /// <summary>
    /// Checks run in a fixed order: max level, then master, then coin. A master of a max-level
    /// guild gets MAX_LEVEL whatever their coin, and a non-master never reaches the coin check.
    /// </summary>
    Case GetStatus() {
        UserData userData = Service.Get<UserData>();
        Guild guild = userData.userGuildData.joinedGuild;
        if(GuildUtils.IsMaxGuildLevel(guild.level)) {
            return Case.MAX_LEVEL;
        }

        if(!GuildUtils.IsGuildMaster(userData.userId, guild)) {
            return Case.IS_MEMBER;
        }

        // Coin equal to the cost counts as enough; only strictly less gives NOT_ENOUGH_COIN.
        if(userData.userGuildData.joinedGuild.gc < GuildUtils.GetLevelUpCoinRequire(guild.level + 1)) {
            return Case.NOT_ENOUGH_COIN;
        }
        return Case.CAN_LEVELUP;
    }

    void SetButtonColor(bool active) {
        var color = active ? color_active : color_disable;
        // The coin text and icon are white when active and take the disabled color otherwise.
        var white = active ? Color.white : color_disable;
        var btnBg = active ? "btn_bg" : "btn_bg_disable";

        lb_levelUp.color = color;
        lb_coinRequire1.color = white;
        btn_levelUp.spriteName = btnBg;
        icon_guildCoin.color = white;
    }
}
