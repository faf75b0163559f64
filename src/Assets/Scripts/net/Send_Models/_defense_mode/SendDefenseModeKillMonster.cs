/*
 * Defense-mode request reporting one killed monster, sent under DEFENSE_MODE_KILL_MONSTER. It adds
 * the session id as a UTF string and the monster's id and level as ints to the inherited param,
 * then returns the base GetParams result.
 */
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    public class SendDefenseModeKillMonster : BaseReqModel
    {
        string sessionId;
        int monsterId;
        int monsterLevel;

        public SendDefenseModeKillMonster(string sessionId, int monsterId, int monsterLevel) : base(CmdId.DEFENSE_MODE_KILL_MONSTER)
        {
            this.sessionId = sessionId;
            this.monsterId = monsterId;
            this.monsterLevel = monsterLevel;
        }

        public override ISFSObject GetParams()
        {
            param.PutUtfString("sessionId", sessionId);
            param.PutInt("monsterId", monsterId);
            param.PutInt("monsterLevel", monsterLevel);
            return base.GetParams();
        }
    }
}
