/*
 * A parameterless signal whose empty constructor leaves all behavior to the base class.
 */
using strange.extensions.signal.impl;

namespace rot.main.hopscotchX
{
    public class UpdateHopscotchXDataSignal : Signal
    {
        public UpdateHopscotchXDataSignal()
        {

        }
    }
}
