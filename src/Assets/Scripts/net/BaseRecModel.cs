using core.drataTo.Network;
using Sfs2X.Entities.Data;

// A received model: filled by JsonMapper from a package (needs the empty constructor) or read from the object by a subclass.
public class BaseRecModel : BaseRec
{
	public BaseRecModel()
	{
	}

	public BaseRecModel(ISFSObject obj) : base(obj)
	{
	}
}
