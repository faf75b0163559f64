/*
 * Turns a user-search reply into friend suggestions. The packet is mapped through JSON onto
 * DataWrapper, each result is copied into a FriendData, and the list is filtered with
 * FriendTools.ValidateFriendSuggest before the filtered array is dispatched.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals.friend;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UtilsLib.Logic;
using LitJson2;

namespace rot.command.Network.receive
{    
    /// <summary>
    /// JSON mapping target; its result field receives the packet's result array by name.
    /// </summary>
    public class DataWrapper
    {
        public net.UserData[] result;
    }

    public class OnSearchUserCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        
        [Inject]
        public UpdateNewFriendSuggestSignal updateNewFriendSuggestSignal { get; set; }

        public override void Execute()
        {
            DataWrapper dataWrapper = JsonMapper.ToObject<DataWrapper>(obj.ToJson());
            GameLog.NetworkPacketLog(CmdId.SEARCH_USER.ToString(), obj);
            FriendData[] results = new FriendData[dataWrapper.result.Length];
            for (int i = 0; i < results.Length; i++)
            {
                net.UserData userData = dataWrapper.result[i];
                // Only avatar, userId, displayName and lastLoginTimeInSeconds are copied; other
                // FriendData fields keep their defaults.
                FriendData result = new FriendData();
                result.avatar = userData.avatar;
                result.userId = userData.userId;
                result.displayName = userData.displayName;
                result.lastLoginTimeInSeconds = userData.lastLoginTimeInSeconds;
                results[i] = result;
            }
            FriendData[] filteredResults = FriendTools.ValidateFriendSuggest(results);
            updateNewFriendSuggestSignal.Dispatch(filteredResults);
        }
    }
}
