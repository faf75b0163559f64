/*
 * Hero signals come in Send and On pairs: the Send signals carry typed objects or int arrays, and
 * each On signal carries an ISFSObject for listeners to read.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net;

public class SendHeroAddSignal : Signal<SendHeroAddObject>
{
}
public class OnHeroAddSignal : Signal<ISFSObject>
{
}
public class SendHeroDismissSignal : Signal<SendHeroDismissObject>
{
}
public class OnHeroDismissSignal : Signal<ISFSObject>
{
}
public class SendHeroSwitchSignal : Signal<SendHeroSwitchObject>
{
}
public class OnHeroSwitchSignal : Signal<ISFSObject>
{
}
public class SendHeroUpdateTeamSignal : Signal<SendHeroUpdateTeamObject>
{
}
public class OnHeroUpdateTeamSignal : Signal<ISFSObject>
{
}
/// <summary>
/// Takes an int array, so several values can be passed in one dispatch; SendCombineHeroSignal uses
/// the same shape.
/// </summary>
public class SendSellHeroRequestSignal : Signal<int[]>
{

}
public class OnSellHeroReceivedSignal : Signal<ISFSObject>
{

}
public class SendCombineHeroSignal : Signal<int[]>
{
}
public class OnCombineHeroReceivedSignal : Signal<ISFSObject>
{
}
public class SendHeroUnequipItemRequestSignal : Signal<SendHeroUnequipItem>
{
}
public class OnHeroUnequipItemReceivedSignal : Signal<ISFSObject>
{
}
public class SendHeroEquipItemSignal : Signal<SendHeroEquipItem>
{
}
public class OnHeroEquipItemSignal : Signal<ISFSObject>
{
}
/// <summary>
/// Takes two arguments in order: a single int, then an int array.
/// </summary>
public class SendHeroUpgradeSignal : Signal<int, int[]>
{
}
public class OnHeroUpgradeSignal : Signal<ISFSObject>
{
}
