/*
 * Signals for level-up, hero book, newbie, check-in and free key events. The Send signals take an
 * int, an int array or nothing, and each On signal carries one ISFSObject.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net;
using Sfs2X.Entities;

public class OnLevelUpRewardSignal : Signal<ISFSObject>
{
}

public class SendReadHeroBookSignal : Signal<int[]>
{
}
public class OnReadHeroBookSignal : Signal<ISFSObject>
{
}

public class SendClaimLevelUpGiftEventSignal : Signal<int>
{

}
public class OnClaimLevelUpGiftEventSignal : Signal<ISFSObject>
{

}

public class SendClaimNewbieGiftSignal : Signal<int> 
{

}

public class OnClaimNewbieGiftSignal : Signal<ISFSObject> 
{

}

public class SendClaimCheckInGiftSignal : Signal<int> 
{

}

public class OnClaimCheckInGiftSignal : Signal<ISFSObject>
{

}

/// <summary>
/// Takes no argument, unlike the other claim signals here, which each take an int.
/// </summary>
public class SendClaimFreeKeySignal : Signal 
{

}

public class OnClaimFreeKeySignal : Signal<ISFSObject> 
{

}

public class OnNotifyFreeKeySignal : Signal<ISFSObject>
{

}
