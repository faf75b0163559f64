/*
 * Request under FUSE_SOCKET_GEM that fuses several socket gems, identified by their collected ids.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    public class SendFuseSocketGem : BaseReq
    {
        int[] socketGemCollectedIds;

        public SendFuseSocketGem(int[] socketGemCollectedIds) : base(CmdId.FUSE_SOCKET_GEM.ToString())
        {
            this.socketGemCollectedIds = socketGemCollectedIds;
        }

        public override ISFSObject GetParams()
        {
            // Built on a new SFSObject, so only the gem id array, under the key sgci, is sent.
            ISFSObject param = new SFSObject();
            param.PutIntArray("sgci", socketGemCollectedIds);

            return param;
        }
    }
}
