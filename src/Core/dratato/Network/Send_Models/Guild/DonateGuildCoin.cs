/*
 * Request that donates guild coins under DONATE_GUILD_COIN, adding the amount as an int to the
 * base payload.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    public class SendDonateGuildCoin : BaseReq
    {
        int amount;

        public SendDonateGuildCoin(int amount) : base(CmdId.DONATE_GUILD_COIN.ToString())
        {
            this.amount = amount;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("amount", amount);
            return param;
        }
    }
}
