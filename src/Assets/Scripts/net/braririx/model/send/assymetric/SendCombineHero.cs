/*
 * Request whose command id is chosen by the caller and which carries the collected hero ids as an
 * int array. GetParams builds a fresh SFSObject, so no base parameters are included.
 */
using System;
using core.drataTo.Network;

public class SendCombineHero : BaseReq
{
	private int[] collectedHeroIds;

    public SendCombineHero(String cmdId, int[] collectedHeroIds) : base(cmdId)
    {
		this.collectedHeroIds = collectedHeroIds;
	}

	public override Sfs2X.Entities.Data.ISFSObject GetParams()
	{
		var param = new Sfs2X.Entities.Data.SFSObject();
		param.PutIntArray("collectedHeroIds", this.collectedHeroIds);
		return param;
	}
}
