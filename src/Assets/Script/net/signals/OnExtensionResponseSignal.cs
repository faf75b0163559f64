/*
 * A signal with four arguments in a fixed order: string, int, ISFSObject, then long.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using Sfs2X.Entities;

using rot.net;

public class OnExtensionResponseSignal : Signal<string, int, ISFSObject, long>
{
}
