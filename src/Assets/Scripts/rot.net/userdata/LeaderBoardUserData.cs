/*
 * Wraps a leaderboard entry. The ISFSObject is serialized to JSON and mapped onto OpponentData
 * with LitJson. The properties then forward to it, with name taken from fullName and userId from
 * id.
 */
using core.drataTo.Network;
using LitJson2;
using rot.net.model;
using Sfs2X.Entities.Data;

namespace rot.net
{
    public class LeaderBoardUserData : BaseRec
    {
        public OpponentData opponentData;

        public LeaderBoardUserData(ISFSObject data) : base(data)
        {
            opponentData = JsonMapper.ToObject<OpponentData>(ISFSObjectSerializer.ToJson(data));
        }

        public int rank
        {
            get { return opponentData.rank; }
        }

        public string avatar
        {
            get { return opponentData.avatar; }
        }

        public int level
        {
            get { return opponentData.level; }
        }

        public string name
        {
            get { return opponentData.fullName; }
        }

        public string userId
        {
            get { return opponentData.id; }
        }
    }
}
