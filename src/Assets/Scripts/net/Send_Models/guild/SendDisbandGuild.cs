/*
 * Parameterless request sent under DISBAND_GUILD; the base class payload is kept as it is.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;
using UnityEngine;

namespace rot.net.model.send {
	public class SendDisbandGuild : BaseReq {
		public SendDisbandGuild() : base(CmdId.DISBAND_GUILD.ToString()) {
		}
	}
}
