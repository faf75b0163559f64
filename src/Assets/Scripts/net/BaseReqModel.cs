using core.drataTo.Network;
using Sfs2X.Entities.Data;

// A request sent under a CmdId: subclasses put their fields into param, then return base.GetParams().
public class BaseReqModel : BaseReq
{
	protected ISFSObject param = new SFSObject();

	public BaseReqModel(CmdId cmdId) : base(cmdId.ToString())
	{
	}

	public override ISFSObject GetParams()
	{
		return param;
	}
}
