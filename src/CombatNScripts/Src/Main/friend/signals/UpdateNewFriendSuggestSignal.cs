/*
 * Signal whose listeners receive one FriendData array on each dispatch.
 */
using rot.main.datamanager;
using strange.extensions.signal.impl;

namespace rot.main.signals.friend
{
    public class UpdateNewFriendSuggestSignal : Signal<FriendData[]>
    {
        
    }
}
