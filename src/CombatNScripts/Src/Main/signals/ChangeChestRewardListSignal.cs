/*
 * Declares two rot.main.defense signals: one carries a List of DefenseModeChestRewardConfig, the
 * other carries nothing.
 */
using System.Collections.Generic;
using rot.main.tornroad.datamanager;
using strange.extensions.signal.impl;

namespace rot.main.defense
{
    public class ShowDefenseModeChestTooltipSignal : Signal<List<DefenseModeChestRewardConfig>>
    {
        
    }
    
    public class HideDefenseModeChestTooltipSignal : Signal
    {
        
    }
}
