using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendWriteGuildNotice : BaseReq
	{
		public string notice;

		public SendWriteGuildNotice(string notice) : base(CmdId.WRITE_GUILD_NOTICE.ToString())
		{
			this.notice = notice;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutUtfString("notice", notice);
			return param;
		}
	}
}
