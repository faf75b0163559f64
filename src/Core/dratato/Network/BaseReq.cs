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

		// A nested part of a request (e.g. OpponentHeroStatus) has no command of its own.
		public BaseReq()
		{
		}

		public virtual ISFSObject GetParams()
		{
			return new SFSObject();
		}
	}
}
