/*
 * Payload-free StrangeIoC signal named GuildSignals, declared in the rot.main.guild namespace.
 */
using rot.main.tornroad.datamanager;
using strange.extensions.signal.impl;

namespace rot.main.guild
{
    public class GuildSignals: Signal
    {}
}
