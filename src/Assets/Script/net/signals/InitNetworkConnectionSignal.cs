/*
 * A global-namespace signal that carries a string and an int, in that order.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using Sfs2X.Entities;

public class InitNetworkConnectionSignal : Signal<string, int>
{
}
