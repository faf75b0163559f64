/*
 * Signals for changing the display name, as a string request and an ISFSObject reply, plus a
 * signal for a level-up event reward.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net;
using Sfs2X.Entities;

public class SendChangeDisplayNameSignal : Signal<string>
{
}
public class OnChangeDisplayNameSignal : Signal<ISFSObject>
{

}
public class OnLevelUpEventRewardSignal : Signal<ISFSObject>
{

}
