/*
 * A parameterless signal whose explicit constructor is empty and adds no setup.
 */
using strange.extensions.signal.impl;

namespace rot.main.hopscotchX
{
    public class HopscotchXClickResetSignal : Signal
    {
        public HopscotchXClickResetSignal()
        {

        }
    }
}
