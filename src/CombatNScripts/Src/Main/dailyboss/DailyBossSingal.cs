/*
 * Declares DailyBossSignal as an empty class with no base type and no members.
 */
using rot.main.tornroad.datamanager;
using strange.extensions.signal.impl;

namespace rot.main.dailyboss
{
    public class DailyBossSignal
    {
    }
}
