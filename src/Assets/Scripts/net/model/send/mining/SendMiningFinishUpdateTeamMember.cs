using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendMiningFinishUpdateTeamMember : BaseReqModel
	{
		private int mineId;
		private int[] teamMembers;

		public SendMiningFinishUpdateTeamMember(int mineId, int[] teamMembers) : base(CmdId.MINING_FINISH_UPDATE_TEAM_MEMBER)
		{
			this.mineId = mineId;
			this.teamMembers = teamMembers;
		}

		public override ISFSObject GetParams()
		{
			param.PutInt("mineId", mineId);
			param.PutIntArray("teamMembers", teamMembers);
			return base.GetParams();
		}
	}
}
