/*
 * Declares a signal that carries one CollectGiftParameter from rot.main.view.
 */
using strange.extensions.signal.impl;
using rot.main.view;

namespace rot.main.signals
{
    public class ShowCollectGiftPopupSignal : Signal<CollectGiftParameter>{}
}
