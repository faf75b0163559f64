/*
 * Defense-mode request reporting a skill use under DEFENSE_MODE_USE_SKILL. It adds the session id,
 * the skill id and an elapsedFrames count to the inherited param before returning the base
 * GetParams result.
 */
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    public class SendDefenseModeUseSkill : BaseReqModel
    {
        string sessionId;
        int skillId;
        int elapsedFrames;

        public SendDefenseModeUseSkill(string sessionId, int skillId, int elapsedFrames) : base(CmdId.DEFENSE_MODE_USE_SKILL)
        {
            this.sessionId = sessionId;
            this.skillId = skillId;
            this.elapsedFrames = elapsedFrames;
        }

        public override ISFSObject GetParams()
        {
            param.PutUtfString("sessionId", sessionId);
            param.PutInt("skillId", skillId);
            param.PutInt("elapsedFrames", elapsedFrames);
            return base.GetParams();
        }
    }
}
