/*
 * Request that buys an item, carrying an item id, bundle text and a streak flag, with bundle
 * defaulting to an empty string. The first constructor leaves streak false and the second sets it.
 * GetParams writes all three keys on every call, on top of the base parameters, and the getters
 * return the item id and bundle.
 */
using System;
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendBuyItem : BaseReq
    {
        private int itemId;
        private string bundle;
        private bool streak;

        /// <summary>
        /// Without a streak argument the field keeps its default of false, and that false is what
        /// GetParams sends.
        /// </summary>
        public SendBuyItem(int itemId, string bundle = "") : base(CmdId.BUY_ITEM.ToString())
        {
            this.itemId = itemId;
            this.bundle = bundle;
        }

        public SendBuyItem(int itemId, bool streak, string bundle = "") : base(CmdId.BUY_ITEM.ToString())
        {
            this.itemId = itemId;
            this.streak = streak;
            this.bundle = bundle;
        }

        public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
            Sfs2X.Entities.Data.ISFSObject param = base.GetParams();
            param.PutInt("itemId", this.itemId);
            param.PutUtfString("bundle", this.bundle);
            param.PutBool("streak", this.streak);

            return param;
        }

        public int GetItemId()
        {
            return this.itemId;
        }

        public String GetBundle()
        {
            return this.bundle;
        }
    }
}
