/*
 * Mining signals: the Send signals take a SendMiningStart, an int, a string, a bool, a Purpose or
 * nothing, and each On signal carries an ISFSObject.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net;
using Sfs2X.Entities;
using rot.net.model.send;

public class SendMiningStartSignal : Signal<SendMiningStart>
{
}
public class OnMiningStartSignal : Signal<ISFSObject>
{
}
public class OnMiningUpdateSignal : Signal<ISFSObject>
{
}
public class SendMiningClaimRewardSignal : Signal<int>
{
}
public class OnMiningClaimRewardSignal : Signal<ISFSObject>
{
}
/// <summary>
/// Takes no argument, so its dispatch passes nothing to listeners.
/// </summary>
public class SendSearchTargetMineSignal : Signal
{

}
public class OnSearchTargetMineSignal : Signal<ISFSObject>
{

}
public class SendMineStartAttackSignal : Signal<string>
{

}
public class OnMineStartAttackSignal : Signal<ISFSObject>
{

}
/// <summary>
/// Carries a single bool and nothing else.
/// </summary>
public class SendMineEndAttackSignal : Signal<bool>
{

}
public class OnMineEndAttackSignal : Signal<ISFSObject>
{

}
/// <summary>
/// Takes the same Purpose type as SendTeamSelectSignal.
/// </summary>
public class SendMiningFinishUpdateTeamMemberSignal : Signal<Purpose>
{
}
public class OnMiningFinishUpdateTeamMemberSignal : Signal<ISFSObject>
{
}
public class SendMiningReadDefenseRecordSignal : Signal<int>
{
}
public class OnMiningReadDefenseRecordSignal : Signal<ISFSObject>
{
}
