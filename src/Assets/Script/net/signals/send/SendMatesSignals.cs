/*
 * Signals for config download and switch-mates; the requests take a string or nothing, and each On
 * signal carries an ISFSObject.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net;

public class OnDownloadConfigReceivedSignal : Signal<ISFSObject>
{
}
public class SendDownloadConfigRequestSignal : Signal<string>
{
}
public class SendGetSwitchMatesSignal : Signal
{
}
public class OnGetSwitchMatesSignal : Signal<ISFSObject>
{
}
