using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net;
using Sfs2X.Entities;

public class SendGetLeaderBoardSignal : Signal // Khong co param nhu nY~ :))
{
}
public class SendGetCurrentLeaderBoardSignal : Signal // Khong co param nhu nY~ :))
{
}
/// <summary>
/// Separate from OnGetCurrentLeaderBoardSignal, so each reply reaches only its own listeners.
/// </summary>
public class OnGetLeaderBoardSignal : Signal<ISFSObject>
{
}
public class OnGetCurrentLeaderBoardSignal : Signal<ISFSObject>
{
}
