/*
 * A StrangeIoC signal named SorInventoryWithCustomRule, without a Signal suffix, carrying one
 * SortInventoryCustomParameter.
 */
using rot.main.sort;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class SorInventoryWithCustomRule :Signal<SortInventoryCustomParameter>
    {}
}
