/*
 * Friend-feature signals in the global namespace. Each On signal carries one ISFSObject, and the
 * Send signals carry a string, a bool plus a string, or nothing.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net;
using Sfs2X.Entities;

public class SendFriendRequestSignal : Signal<string>
{
}
public class OnFriendRequestSignal : Signal<ISFSObject>
{
}
public class OnReceiveFriendRequestSignal : Signal<ISFSObject>
{
}
/// <summary>
/// The arguments are ordered bool then string; dispatching them in swapped order will not compile.
/// </summary>
public class SendResponseFriendRequestSignal : Signal<bool, string>
{
}
public class OnResponseFriendRequestSignal : Signal<ISFSObject>
{
    
}
public class SendUnfriendSignal : Signal<string>
{
}
public class OnUnfriendSignal : Signal<ISFSObject>
{

}
public class SendCloverSignal : Signal<string>
{
}
public class OnSendCloverSignal : Signal<ISFSObject>
{

}
/// <summary>
/// Takes no argument, unlike the other Send signals in this group.
/// </summary>
public class SendSuggestFriendSignal : Signal
{
}
public class OnSuggestFriendSignal : Signal<ISFSObject>
{

}
public class SendSearchUserSignal : Signal<string>
{
}
public class OnSearchUserSignal : Signal<ISFSObject>
{
}
public class SendReadUserDetailInfoSignal : Signal<string>
{
}
public class OnReadUserDetailInfoSignal : Signal<ISFSObject>
{
}
