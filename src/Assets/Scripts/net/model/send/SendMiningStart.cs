using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendMiningStart : BaseReq
	{
		public Purpose teamId;
		public int mineId;
		public int durationConfigId;
		public int[] teamMembers;

		public SendMiningStart(Purpose teamId, int mineId, int durationConfigId, int[] teamMembers) : base(CmdId.MINING_START.ToString())
		{
			this.teamId = teamId;
			this.mineId = mineId;
			this.durationConfigId = durationConfigId;
			this.teamMembers = teamMembers;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutInt("teamId", (int)teamId);
			param.PutInt("mineId", mineId);
			param.PutInt("durationConfigId", durationConfigId);
			param.PutIntArray("teamMembers", teamMembers);
			return param;
		}

		public Purpose GetSelectedTeamID()
		{
			return teamId;
		}

		public int GetSelectedMineID()
		{
			return mineId;
		}

		public int GetDurationConfigID()
		{
			return durationConfigId;
		}
	}
}
