/*
 * Extends the switch-mate row with a hire price: the mate's hero config yields advance stats whose
 * grade selects a guild hire entry, and that entry's guild-coin requirement is shown.
 */
using Assets.Scripts.net.model.configdatas;
using Assets.Scripts.net.model.userdata.hero;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

public class GuildHireHeroRowView : SwitchMateRowView 
{
    public UILabel lb_price;

    protected override void ShowInfo()
    {
        base.ShowInfo();
        HeroAdvanceStats advanceStats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(mate.configHeroId);
        lb_price.text = Service.Get<ConfigManager>().GetGuildConfig().GetHireInfo(advanceStats.grade).guildCoinRequire.ToString();
    }
}
