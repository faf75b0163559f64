/*
 * Data holder for the end of a PvP match: win flag, gem and gold rewards, rank changes, win and
 * lose totals, and the opponent's rank, avatar, name and level.
 */
namespace rot.net.model.receive
{
    public class RecPvpEnd
    {
        public bool result;
        public int rewardGem;
        public int rewardGold;

        public int recordRank;

        public int previousRank;
        public int currentRank;

        public int winCount;
        public int loseCount;

        public int opponentCurrentRank;
        public string opponentAvatar;
        public string opponentName;
        public int opponentLevel;
    }
}
