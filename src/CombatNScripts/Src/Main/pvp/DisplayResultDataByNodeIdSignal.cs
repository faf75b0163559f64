/*
 * Signal whose listeners each receive one DisplayResultDataByNodeIdParameter object when it is
 * dispatched.
 */
using rot.main.parameter;
using rot.main.tornroad.datamanager;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class DisplayResultDataByNodeIdSignal : Signal<DisplayResultDataByNodeIdParameter>
    {
    }
}
