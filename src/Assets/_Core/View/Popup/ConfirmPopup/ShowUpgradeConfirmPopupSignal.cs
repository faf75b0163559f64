/*
 * Declares a three-argument signal: a ConfirmPopupParameter, one HeroCollectData, and a list of
 * HeroCollectData.
 */
using strange.extensions.signal.impl;
using rot.common.controls;
using System.Collections.Generic;
using rot.config;

namespace rot.main.signals
{
    public class ShowUpgradeConfirmPopupSignal : Signal<ConfirmPopupParameter, HeroCollectData, List<HeroCollectData> >{}
}
