/*
 * Received-message signals, each dispatching one ISFSObject to listeners; the payload fields are
 * read by the listeners, not here.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;

public class OnMessageReceivedSignal : Signal<ISFSObject>
{
}
public class OnReadMessageSignal : Signal<ISFSObject>
{
}
public class OnAchievementUpdateMetricSignal : Signal<ISFSObject>
{
}
public class OnAchievementClaimSignal : Signal<ISFSObject>
{
}
public class OnPvpUpdateRankSignal : Signal<ISFSObject>
{
}
