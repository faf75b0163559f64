using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    // One row of the second arena's season leaderboard (global or friends) as the server sends it.
    public class SecondArenaLeaderBoardRank
    {
        public string userId;
        public string displayName;
        public string avatar;
        public int level;
        public int rank;
        public int arenaPoint;

        public SecondArenaLeaderBoardRank(ISFSObject obj)
        {
            userId = obj.GetUtfString("userId");
            displayName = obj.GetUtfString("displayName");
            avatar = obj.GetUtfString("avatar");
            level = obj.GetInt("level");
            rank = obj.GetInt("rank");
            arenaPoint = obj.GetInt("arenaPoint");
        }
    }
}
