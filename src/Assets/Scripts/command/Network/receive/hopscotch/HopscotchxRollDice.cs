/*
 * Processes a dice roll reply for the hopscotch board. The roll value, remaining chances, current
 * space and per-space rewards are read, and the data manager's space and chances are updated in
 * every case. A positive roll opens the roll popup with all of this packed into a
 * HopscotchXRollData; a value of zero or less dispatches a rejected move. RewardsBySpace and
 * HopscotchXRollData are plain holders built from the reply.
 */
using core.drataTo.GameData;
using core.drataTo.Network;
using LitJson2;
using rot.main.hopscotchX;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnHopscotchxRollDiceCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public MoveAvatarSignal moveAvatarSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] HopscotchxRollDice", obj);
            int rollingValue = obj.GetInt("rollingValue");
            int currentRollChances = obj.GetInt("currentRollChances");
            int currentSpaceId = obj.GetInt("currentSpaceId");
            ISFSArray rewardParams = obj.GetSFSArray("rewardsBySpaces");
            // The array is sized from the reply, so an empty "rewardsBySpaces" gives an empty
            // array rather than null.
            RewardsBySpace[] rewards = new RewardsBySpace[rewardParams.Count];
            for (int i = 0; i < rewards.Length; i++)
            {
                rewards[i] = new RewardsBySpace(rewardParams.GetSFSObject(i));
            }
            GameLog.Log("rolling value " + rollingValue);
            GameLog.Log("current roll chances " + currentRollChances);
            GameLog.Log("current space id " + currentSpaceId);
            GameLog.Log("rewards", rewards);
            HopscotchXRollData rollData = new HopscotchXRollData(rollingValue, currentRollChances, currentSpaceId, rewards);
            // Space and chances are stored before the branch, so a rejected move still records the
            // server's values.
            drataTo.Utils.Core.Service.Get<rot.main.hopscotchX.HopscotchXDataManager>().SetCurrentSpaceId(currentSpaceId);
            drataTo.Utils.Core.Service.Get<rot.main.hopscotchX.HopscotchXDataManager>().SetRemainChances(currentRollChances);
            if (rollData.rollingValue > 0)
            {
                drataTo.Utils.Core.Service.Get<rot.main.hopscotchX.HopscotchXSignalManager>().showHopscotchXRollDicePopupSignal.Dispatch(rollData);
            }
            else
            {
                drataTo.Utils.Core.Service.Get<rot.main.hopscotchX.HopscotchXSignalManager>().hopscotchXRejectMoveSignal.Dispatch();
            }
        }
    }

    public class RewardsBySpace
    {
        public int spaceId;
        public ItemInfo[] rewards;

        /// <summary>
        /// Builds one space entry from an object holding "spaceId" and a "rewards" array, turning
        /// each element into an ItemInfo.
        /// </summary>
        public RewardsBySpace(ISFSObject obj)
        {
            this.spaceId = obj.GetInt("spaceId");
            ISFSArray rewardParams = obj.GetSFSArray("rewards");
            rewards = new ItemInfo[rewardParams.Count];
            for (int i = 0; i < rewards.Length; i++)
            {
                this.rewards[i] = new ItemInfo(rewardParams.GetSFSObject(i));
            }
        }
    }
}

namespace rot.main.hopscotchX
{
    /// <summary>
    /// Bundles one roll result for the roll popup; the rewards array is kept by reference, not
    /// copied.
    /// </summary>
    public class HopscotchXRollData
    {
        public int rollingValue;
        public int currentRollChances;
        public int currentSpaceId;
        public rot.command.Network.receive.RewardsBySpace[] rewards;

        public HopscotchXRollData(int rollingValue, int currentRollChances, int currentSpaceId, rot.command.Network.receive.RewardsBySpace[] rewards)
        {
            this.rollingValue = rollingValue;
            this.currentRollChances = currentRollChances;
            this.currentSpaceId = currentSpaceId;
            this.rewards = rewards;
        }
    }
}
