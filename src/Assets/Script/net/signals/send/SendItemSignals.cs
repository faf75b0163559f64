/*
 * Signal pairs for team selection and equipment selling; the requests take a Purpose or an int
 * array, and the replies take an ISFSObject.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net;

public class SendTeamSelectSignal : Signal<Purpose>
{

}
public class OnTeamSelectSignal : Signal<ISFSObject>
{

}
public class SendEquipmentSellSignal : Signal<int[]>
{

}
public class OnEquipmentSellSignal : Signal<ISFSObject>
{

}
