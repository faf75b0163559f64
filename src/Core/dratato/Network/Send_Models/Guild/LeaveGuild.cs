/*
 * Parameterless request sent under LEAVE_GUILD, with the base payload unchanged.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;
using UnityEngine;

namespace rot.net.model.send {
	public class SendLeaveGuild : BaseReq {
		public SendLeaveGuild() : base(CmdId.LEAVE_GUILD.ToString()) {
		}
	}
}
