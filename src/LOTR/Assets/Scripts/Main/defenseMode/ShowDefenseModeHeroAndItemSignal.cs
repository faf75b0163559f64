/*
 * Argument-free signal; Dispatch() passes nothing to the listeners added to it.
 */
using rot.main.tornroad.datamanager;
using strange.extensions.signal.impl;

namespace rot.main.defense
{
    public class ShowDefenseModeHeroAndItemSignal : Signal
    {
        
    }
}
