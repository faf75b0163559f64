/*
 * Declares a signal that dispatches a HeroCollectData followed by a bool.
 */
using strange.extensions.signal.impl;
using rot.common.controls;

namespace rot.main.signals
{
    public class ShowDungeonHeroInfoPopupSignal : Signal<HeroCollectData, bool>
    {}
}
