/*
 * Receives friend suggestions. The whole packet is serialized to JSON and mapped onto a wrapper
 * whose suggestion array holds the friends. The array is then filtered through FriendTools
 * validation and dispatched on the new-suggestion signal.
 */
namespace rot.command.Network.receive
{
    using LitJson2;
    using rot.main.datamanager;
    using rot.main.signals.friend;
    using Sfs2X.Entities.Data;
    using strange.extensions.command.impl;

    public class OnSuggestFriendCommand : Command
    {
        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.SUGGEST_FRIEND.ToString(), this.obj);
            FriendWrapper wrapper = JsonMapper.ToObject<FriendWrapper>(this.obj.ToJson());
            FriendData[] friendSuggest = FriendTools.ValidateFriendSuggest(wrapper.suggestion);
            this.updateNewFriendSuggestSignal.Dispatch(friendSuggest);
        }

        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateNewFriendSuggestSignal updateNewFriendSuggestSignal { get; set; }

        /// <summary>
        /// Its field name must match the packet's "suggestion" key for the JSON mapping to fill it.
        /// </summary>
        public class FriendWrapper
        {
            public FriendData[] suggestion;
        }
    }
}
