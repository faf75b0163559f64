/*
 * Declares a signal dispatching a list of ICollectData and one HeroCollectData.
 */
using System.Collections.Generic;

using strange.extensions.signal.impl;
using rot.common.controls;

namespace rot.main.signals
{
    public class ShowHeroInfoPopupSignal : Signal<List<ICollectData>, HeroCollectData>
    {}
}
