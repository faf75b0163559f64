/*
 * Decodes a leaderboard reply into LeaderBoardUserData entries, one per element of the
 * "leaderBoard" SFS array, keeping the server's order.
 */
using Sfs2X.Entities.Data;
using core.drataTo.Network;

namespace rot.net.model.receive
{
    public class RecGetLeaderBoard : BaseRec
    {
        public LeaderBoardUserData[] leaderBoard;

        public RecGetLeaderBoard(ISFSObject data)
            : base(data)
        {
            ISFSArray array = data.GetSFSArray("leaderBoard");
            leaderBoard = new LeaderBoardUserData[array.Count];

            // The loop bound is the new array's length, which equals the SFS array's count, so
            // every element is read exactly once.
            for (int i = 0; i < leaderBoard.Length; ++i)
            {
                ISFSObject v = array.GetSFSObject(i);
                leaderBoard[i] = new LeaderBoardUserData(v);
            }
        }
    }
}
