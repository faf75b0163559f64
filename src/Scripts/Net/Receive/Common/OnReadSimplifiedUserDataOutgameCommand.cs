/*
 * Logs the simplified user data prompts sent for out-of-game screens and hands the array to
 * CacheServerRequestData's checkUserDataCallBack.
 */
using strange.extensions.command.impl;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnReadSimplifiedUserDataOutgameCommand : Command
    {
        [Inject]
        public PromptData[] data { get; set; }
        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
            GameLog.Log("ReadSimplifiedUserDataOutgame", data);
            cacheServerRequestData.checkUserDataCallBack(data);
        }
    }
}
