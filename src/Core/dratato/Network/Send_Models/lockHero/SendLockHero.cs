/*
 * Request that locks one collected hero under LOCK_HERO, adding heroCollectedId as an int to the
 * base payload.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    public class SendLockHero : BaseReq
    {
        int heroCollectedId;

        public SendLockHero(int heroCollectedId) : base(CmdId.LOCK_HERO.ToString())
        {
            this.heroCollectedId = heroCollectedId;
        }

        public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
            param.PutInt("heroCollectedId", heroCollectedId);
            return param;
		}
    }
}
