/*
 * A signal carrying one HopscotchXRollData to listeners, with an empty constructor body.
 */
using strange.extensions.signal.impl;

namespace rot.main.hopscotchX
{
    public class MoveAvatarSignal : Signal<HopscotchXRollData>
    {
          
        public MoveAvatarSignal ()
        {

        }
    }
}
