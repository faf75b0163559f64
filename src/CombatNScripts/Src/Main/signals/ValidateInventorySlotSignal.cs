using strange.extensions.signal.impl;

namespace rot.main.signals
{
    // slots a reward needs, what to do when the inventory has them
    public class ValidateInventorySlotSignal : Signal<int, EventDelegate>
    {
    }
}
