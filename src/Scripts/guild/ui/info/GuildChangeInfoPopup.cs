/*
 * A popup for editing the joined guild's info. When shown, it loads the level requirement, slogan,
 * privacy and flag from the guild. Flag and privacy changes arrive afterwards as signals through
 * its mediator, and Confirm sends an edit request. The name is only displayed. Empty level or
 * slogan inputs fall back to the guild's current values. The color swatches among its children are
 * synced once in ShowData and then follow the color signal on their own.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.guild;
using rot.net.model.send;
using UnityEngine;

public class GuildChangeInfoPopup : BasePopup
{
    public GuildCreationRecruitmentView recruitmentView;
    public UILabel lb_name;
    public UIInput lb_level;
    public UIInput lb_slogan;

    private GuildFlagView flagView;
    public UIWidget flagPosition;
    public GameObject btn_confirm;
    public GameObject btn_close;

    private GuildCreationFlagColorSelection[] guildCreationFlagColorSelections;

    private GuildFlagColorType guildFlagColor = GuildFlagColorType.red;

    private GuildNameCheckStatus guildNameCheckStatus;

    private GuildPrivacy privacy;

    private int guildFLagId = 1;

    protected override void Awake()
    {
        base.Awake();
        this.guildCreationFlagColorSelections
            = this.GetComponentsInChildren<GuildCreationFlagColorSelection>(true);
        this.lb_slogan.characterLimit
            = Service.Get<ConfigManager>().GetConstantConfig().guildSloganMaxLenght;
        this.lb_level.arrayLimit = new Vector2(0, UserTools.GetMaxLevel());
        this.flagView = GuildUtils.SpawnFlag(this.flagPosition.gameObject, Vector3.one)
            .GetComponent<GuildFlagView>();
        NGUITools.AddWidgetCollider(this.flagView.gameObject);
        UIEventListener.Get(this.btn_confirm).onClick += this.Confirm;
        UIEventListener.Get(this.flagView.gameObject).onClick += this.ShowChooseGuildFlag;
        UIEventListener.Get(this.btn_close).onClick += this.Hide;
    }

    public void Show()
    {
        NGUITools.SetActiveSelf(this.gameObject, true);
        // Data loads after activation. ChangeGuildFlagId and ChangeGuildFlagColorType ignore
        // signals while the popup is inactive, so choices made on the creation form are not
        // applied here.
        this.ShowData();
    }

    public void ChangeGuildFlagId(int id)
    {
        if (NGUITools.GetActive(this.gameObject))
        {
            this.guildFLagId = id;
            this.flagView.Show(GuildUtils.GetGuildFlagInfo(this.guildFLagId), this.guildFlagColor);
        }
    }

    public void ChangeGuildFlagColorType(GuildFlagColorType guildFlagColorType)
    {
        if (NGUITools.GetActive(this.gameObject))
        {
            this.guildFlagColor = guildFlagColorType;
            this.flagView.Show(GuildUtils.GetGuildFlagInfo(this.guildFLagId), this.guildFlagColor);
        }
    }

    public void OnChangeGuildPrivacy(GuildPrivacy privacy)
    {
        this.privacy = privacy;
    }

    private void ShowData()
    {
        Guild guild = Service.Get<UserData>().userGuildData.joinedGuild;
        this.lb_name.text = guild.name.ToString();
        this.privacy = guild.privacy;
        this.lb_level.value = guild.levelRequirement.ToString();
        this.lb_slogan.GetComponentInChildren<UILabel>().text = guild.slogan;
        // Sets the picker without a signal; this.privacy was already taken from the guild on the
        // line above.
        this.recruitmentView.ResetDefault(this.privacy);
        this.guildFLagId = guild.icon;
        // The guild stores the icon color as an int, and Confirm casts it back to int when
        // sending.
        this.guildFlagColor = (GuildFlagColorType) guild.iconColor;
        this.flagView.Show(GuildUtils.GetGuildFlagInfo(this.guildFLagId), this.guildFlagColor);

        // No color signal is dispatched when loading, so each swatch is told the current color
        // directly.
        for (int i = 0; i < this.guildCreationFlagColorSelections.Length; i++)
        {
            this.guildCreationFlagColorSelections[i].OnChangeFlagColor(this.guildFlagColor);
        }
    }

    private void ShowChooseGuildFlag(GameObject o)
    {
        Service.Get<SignalManager>().showChooseGuildFlagPopupSignal.Dispatch(this.guildFLagId);
    }

    private void Confirm(GameObject o)
    {
        Guild guild = Service.Get<UserData>().userGuildData.joinedGuild;
        // An empty slogan input keeps the guild's current slogan, so the slogan cannot be changed
        // to empty from here.
        string slogan = string.IsNullOrEmpty(this.lb_slogan.value) ? guild.slogan : this.lb_slogan.value;
        // The arguments differ in order from SendGuildCreate: level first, slogan last. An empty
        // level input keeps the current requirement; any other text is parsed as the new level.
        var send = new SendEditGuildInfo(
            string.IsNullOrEmpty(this.lb_level.value) ? guild.levelRequirement : int.Parse(this.lb_level.value),
            this.guildFLagId,
            (int)this.guildFlagColor,
            this.privacy,
            slogan);
        // The popup stays open here; its mediator hides it when the edit-result signal arrives.
        Service.Get<SignalManager>().sendEditGuildInfoSignal.Dispatch(send);
    }
}
