/*
 * Paired signals for scenario battles, elite battles, revives and raid tickets. The Send signals
 * carry typed objects or a string, while every On signal, and ReceiveSyvotoSignal, carries a raw
 * ISFSObject.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net;

public class SendScenarioBattleStartSignal : Signal<SendScenarioBattleStartObject>
{
}
public class OnScenarioBattleStartSignal : Signal<ISFSObject>
{

}
public class SendScenarioBattleEndSignal : Signal<SendScenarioBattleEndObject>
{
}
public class OnScenarioBattleEndSignal : Signal<ISFSObject>
{

}
public class SendScenarioReviveSignal : Signal<string>
{

}
public class OnScenarioReviveSignal : Signal<ISFSObject>
{

}
/// <summary>
/// Reuses SendScenarioBattleStartObject, the same payload type that SendScenarioBattleStartSignal
/// carries.
/// </summary>
public class SendScenarioEliteStartRequestSignal : Signal<SendScenarioBattleStartObject>
{

}
public class OnScenarioEliteStartReceivedSignal : Signal<ISFSObject>
{

}
public class SendScenarioEliteBattleEndSignal : Signal<SendScenarioBattleEndObject>
{

}
public class OnScenarioEliteBattleEndSignal : Signal<ISFSObject>
{

}
public class SendUsingRaidTicketRequestSignal : Signal<SendUsingRaidTicketObject>
{
}
public class OnUsingRaidTicketReceivedSignal : Signal<ISFSObject>
{

}
public class ReceiveSyvotoSignal : Signal<ISFSObject>
{
}
