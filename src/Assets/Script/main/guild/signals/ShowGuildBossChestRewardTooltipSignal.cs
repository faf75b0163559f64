/*
 * A signal whose dispatch hands listeners a List of GiftInfo, with List coming from
 * System.Collections.Generic.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

namespace rot.main.guild
{
    public class ShowGuildBossChestRewardTooltipSignal : Signal<List<GiftInfo>>
    {
    }
}
