/*
 * Request that closes a scenario guild battle under END_SCENARIO_GUILD_BATTLE, sending the session
 * id, the dealt damage and the elapsed frames. The two getters let the caller reuse the reported
 * damage and frame count after the request is built.
 */
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    public class SendEndScenarioGuildBattle : BaseReqModel
    {
        private string sessionId;
        private long dealtDamage;
        private int elapsedFrames;

        public SendEndScenarioGuildBattle(string sessionId, long dealtDamage, int elapsedFrames) : base(CmdId.END_SCENARIO_GUILD_BATTLE)
        {
            this.sessionId = sessionId;
            this.dealtDamage = dealtDamage;
            this.elapsedFrames = elapsedFrames;
        }

        public override ISFSObject GetParams()
        {
            param.PutUtfString("sessionId", sessionId);
            // Damage goes out as a long, so a total beyond int range, such as 3,000,000,000, is
            // sent intact.
            param.PutLong("dealtDamage", dealtDamage);
            param.PutInt("elapsedFrames", elapsedFrames);
            return base.GetParams();
        }

        public long GetDamage()
        {
            return dealtDamage;
        }

        public int GetElapsedFrames()
        {
            return elapsedFrames;
        }
    }
}
