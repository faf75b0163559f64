using Sfs2X.Entities.Data;

namespace core.drataTo.Network
{
	// A request to a server extension: its command name and the parameters the subclass puts in.
	public class BaseReq
	{
		public readonly string cmd;

		public BaseReq(string cmd)
		{
			this.cmd = cmd;
		}

		public virtual ISFSObject GetParams()
		{
			return new SFSObject();
		}
	}
}
