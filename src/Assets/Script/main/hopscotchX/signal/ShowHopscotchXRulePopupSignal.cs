/*
 * A parameterless signal type, so the dispatch sends listeners no data.
 */
using strange.extensions.signal.impl;

namespace rot.main.hopscotchX
{
    public class ShowHopscotchXRulePopupSignal : Signal
    {
    }
}
