/*
 * A StrangeIoC signal carrying one GroupComparer, the type imported from rot.main.sort.
 */
using rot.main.sort;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class ChangeInventorySortingTabsignal:Signal<GroupComparer>
    {
    }
}
