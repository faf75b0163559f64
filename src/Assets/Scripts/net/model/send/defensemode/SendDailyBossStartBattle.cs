/*
 * Request that starts a daily boss battle with a dungeon id, team id and friend id. GetParams puts
 * the three into the inherited param, as two ints and a string, before returning base.GetParams().
 * GetDungeonId reads back the dungeon that was requested.
 */
namespace rot.net.model.send
{
	public class SendDailyBossStartBattle : BaseReqModel
	{
		private int dungeonId;
		private int teamId;
		private string friendId;

	   public SendDailyBossStartBattle(int dungeonId, int teamId, string friendId) : base(CmdId.DAILY_BOSS_START_BATTLE)
	   {
		   this.dungeonId = dungeonId;
		   this.teamId = teamId;
		   this.friendId = friendId;
		}

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
			param.PutInt("dungeonId", dungeonId);
			param.PutInt("teamId", teamId);
			param.PutUtfString("friendId", friendId);

            return base.GetParams();
        }

		public int GetDungeonId()
		{
			return dungeonId;
		}
	}
}
