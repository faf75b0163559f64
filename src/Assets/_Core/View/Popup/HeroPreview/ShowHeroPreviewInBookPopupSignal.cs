/*
 * Declares a signal passing an ICollectData list, an int, and an EventDelegate.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;
using rot.common.controls;

namespace rot.main.signals 
{
	public class ShowHeroPreviewInBookPopupSignal : Signal<List<ICollectData>, int, EventDelegate> {}
}
