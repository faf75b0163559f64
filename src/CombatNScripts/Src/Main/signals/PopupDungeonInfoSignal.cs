using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class PopupDungeonInfoSignal : Signal
    {
    }
}
