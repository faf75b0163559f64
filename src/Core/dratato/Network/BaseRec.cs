using Sfs2X.Entities.Data;

namespace core.drataTo.Network
{
	// A model read from a server response: the subclass reads its fields from the object.
	public class BaseRec
	{
		public BaseRec()
		{
		}

		public BaseRec(ISFSObject data)
		{
		}
	}
}
