/*
 * Defense-mode request that starts a battle under DEFENSE_MODE_START_BATTLE, sending dungeonId and
 * teamId as ints through the inherited param.
 */
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    public class SendDefenseModeStartBattle : BaseReqModel
    {
        private int dungeonId;
        private int teamId;

        public SendDefenseModeStartBattle(int dungeonId, int teamId) : base(CmdId.DEFENSE_MODE_START_BATTLE)
        {
            this.dungeonId = dungeonId;
            this.teamId = teamId;
        }

        public override ISFSObject GetParams()
        {
            param.PutInt("dungeonId", dungeonId);
            param.PutInt("teamId", teamId);
            return base.GetParams();
        }

        /// <summary>
        /// The field is private, so this getter is how a caller reads back which dungeon was
        /// requested.
        /// </summary>
        public int GetDungeonId()
        {
            return dungeonId;
        }
    }
}
