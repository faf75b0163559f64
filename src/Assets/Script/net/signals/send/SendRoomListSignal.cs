/*
 * Signals for the room list and for joining a room; joining passes a string array, and the replies
 * carry an ISFSObject.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net;
using Sfs2X.Entities;

public class SendRoomListSignal : Signal
{	//Get Room List
}
public class OnRoomListSignal : Signal<ISFSObject>
{
}
public class SendJoinRoomSignal : Signal<string[]>
{
}
public class OnJoinRoomSignal : Signal<ISFSObject>
{
}
