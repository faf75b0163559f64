/*
 * Serializable request-shaped object holding a hero config id and current HP, both written as ints
 * onto the base parameters by GetParams. Its constructor calls the parameterless base constructor,
 * so no command id is set here.
 */
using System;
using core.drataTo.Network;

namespace rot.net.model
{
    [Serializable]
    public class OpponentHeroStatus : BaseReq
    {
        public int configId;
        public int currentHp;

        public OpponentHeroStatus(int configId, int currentHp)
        {
            this.configId = configId;
            this.currentHp = currentHp;
        }

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
            Sfs2X.Entities.Data.ISFSObject param = base.GetParams();
            param.PutInt("configId", configId);
            param.PutInt("currentHp", currentHp);

            return param;
        }
    }
}
