/*
 * PvP signals: finding opponents takes no argument, starting takes a string, ending takes a bool,
 * a string and an int, and a formation change takes a SendChangeFormation. Each On signal carries
 * an ISFSObject.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net;
using Sfs2X.Entities;
using rot.net.model.send;

public class SendPvpFindOpponentsSignal : Signal // Khong gui state nua, dua hoan toan vao server
{
}
public class OnPvpFindOpponentsSignal : Signal<ISFSObject>
{
}
public class SendPvpStartSignal : Signal<string>
{
}
public class OnPvpStartSignal : Signal<ISFSObject>
{

}
/// <summary>
/// Uses the same bool, string, int argument order as SendTowerEndSignal.
/// </summary>
public class SendPvpEndSignal : Signal<bool, string, int>
{
}
public class OnPvpEndSignal : Signal<ISFSObject>
{

}
public class SendChangeTeamFormationIDSignal : Signal<SendChangeFormation>
{
}
public class OnChangeFormationSignal : Signal<ISFSObject>
{
}
