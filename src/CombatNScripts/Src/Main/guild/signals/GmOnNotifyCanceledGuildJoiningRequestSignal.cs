/*
 * Signal passing one string to its listeners each time it is dispatched.
 */
using strange.extensions.signal.impl;

namespace rot.main.guild
{
    public class GmOnNotifyCanceledGuildJoiningRequestSignal: Signal<string>
    {}
}
