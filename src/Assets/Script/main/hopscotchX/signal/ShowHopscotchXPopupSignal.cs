/*
 * Holds an empty class with an empty constructor, declared beside a parameterless popup signal.
 */
using strange.extensions.signal.impl;

namespace rot.main.hopscotchX {
    public class HopscotchXSignals
    {
        public HopscotchXSignals()
        {
        }
    }

    public class ShowHopscotchXPopupSignal : Signal
    {
    }
}
