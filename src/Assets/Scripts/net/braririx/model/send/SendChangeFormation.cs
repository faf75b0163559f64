/*
 * Request for UPDATE_FORMATION carrying a formation id and a Purpose team; the two getters read
 * back the values that are sent.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
	public class SendChangeFormation : BaseReq
	{
		private int formationId;
		private Purpose teamId;

		public SendChangeFormation(int formationId, Purpose teamId) : base(CmdId.UPDATE_FORMATION.ToString())
		{
			this.formationId = formationId;
			this.teamId = teamId;
		}

		public override Sfs2X.Entities.Data.ISFSObject GetParams()
		{
			// Starts from a new empty SFSObject instead of base.GetParams(), so anything the base
			// class would add is not part of this request's parameters.
			var param = new Sfs2X.Entities.Data.SFSObject();
			param.PutInt("formationId", this.formationId);
			// The Purpose enum goes over the wire as its underlying int value.
			param.PutInt("teamId", (int)this.teamId);

			return param;
		}

		public int GetFormationId()
		{
			return this.formationId;
		}

		public Purpose GetTeam()
		{
			return this.teamId;
		}
	}
}
