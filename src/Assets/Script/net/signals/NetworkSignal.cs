/*
 * A signal that delivers an array of SocketData to listeners in one dispatch.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

using rot.net;

public class OnFetchSocketServersSignal : Signal<SocketData[]>
{
}
