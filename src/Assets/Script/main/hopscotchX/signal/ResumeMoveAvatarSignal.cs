/*
 * A parameterless signal whose declared constructor is empty, matching the default one.
 */
using strange.extensions.signal.impl;

namespace rot.main.hopscotchX
{
    public class ResumeMoveAvatarSignal : Signal
    {
        public ResumeMoveAvatarSignal()
        {

        }
    }
}
