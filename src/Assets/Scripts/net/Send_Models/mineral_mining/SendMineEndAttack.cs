/*
 * Request that closes a mining attack under MINING_END_ATTACK. It adds the battle id as a UTF
 * string, the result as a bool and the elapsed frame count as an int to the base payload.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send{
    public class SendMineEndAttack : BaseReq
    {
        private string battleId;
        private bool result;
        private int elapsedFrames;

        public SendMineEndAttack(string battleId, bool result, int elapsedFrames) : base(CmdId.MINING_END_ATTACK.ToString())
        {
            this.battleId = battleId;
            this.result = result;
            this.elapsedFrames = elapsedFrames;
        }
        
        public override ISFSObject GetParams()
        {
			ISFSObject param = base.GetParams();
            param.PutUtfString("battleId", battleId);
            param.PutBool("result", result);
            param.PutInt("elapsedFrames", elapsedFrames);
            return param;
        }

    }

}
