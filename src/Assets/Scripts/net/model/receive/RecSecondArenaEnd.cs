/*
 * Reply after a second arena battle: arena points, rewards, battle log and rank. MapValue assigns
 * the same four fields as the four-argument constructor, so an existing instance can be refilled
 * instead of a new one being created.
 */
using Assets.Scripts.net.model.userdata;

namespace rot.net.model.receive
{
    public class RecSecondArenaEnd
    {
        public int currentArenaPoint;
        public ItemInfo[] rewards;
        public BattleLog battleLog;
        /// <summary>
        /// Stays -1 when the parameterless constructor is used and no MapValue call sets the rank.
        /// </summary>
        public int currentRank = -1;

        public RecSecondArenaEnd()
        {
        }

        public RecSecondArenaEnd(int currentArenaPoint, ItemInfo[] rewards, BattleLog battleLog, int currentRank)
        {
            this.currentArenaPoint = currentArenaPoint;
            this.rewards = rewards;
            this.battleLog = battleLog;
            this.currentRank = currentRank;
        }

        /// <summary>
        /// Overwrites all four fields, storing rewards and battleLog by reference; any argument
        /// passed as null replaces the old value.
        /// </summary>
        public void MapValue(int currentArenaPoint, ItemInfo[] rewards, BattleLog battleLog, int currentRank)
        {
            this.currentArenaPoint = currentArenaPoint;
            this.rewards = rewards;
            this.battleLog = battleLog;
            this.currentRank = currentRank;
        }
    }
}
