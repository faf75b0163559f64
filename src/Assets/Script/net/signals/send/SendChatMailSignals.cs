using strange.extensions.signal.impl;
using rot.net.model.send;

// Chat and mail requests: a chat line for a room, leaving a chat room, reading (opening) a mail message by its id.
public class SendPublicMessageSignal : Signal<SendPublicMessage>
{
}
public class SendLeaveRoomSignal : Signal<string>
{
}
public class SendReadMessageSignal : Signal<int>
{
}
