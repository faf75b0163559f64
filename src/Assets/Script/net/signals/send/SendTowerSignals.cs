/*
 * Tower signals in Send and On pairs. The Send signals take a SendTowerStart, a bool, string and
 * int triple, or an int, and each On signal carries an ISFSObject.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net;

public class SendTowerStartSignal : Signal<SendTowerStart>
{
}
public class OnTowerStartSignal : Signal<ISFSObject>
{
}
public class SendTowerEndSignal : Signal<bool, string, int>
{
}
public class OnTowerEndSignal : Signal<ISFSObject>
{
}
public class SendTowerAcquireHeroSignal : Signal<int>
{

}
public class OnTowerAcquireHeroSignal: Signal<ISFSObject>
{

}
