/*
 * Reads one equipment's configId and enhanceLevel as ints from an SFS object; PmHeroSlot builds
 * one of these for each entry of its equipments array.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using core.drataTo.Network;

namespace rot.net.model
{
    public class PmEquipment : BaseRec
    {
		public int configId;
		public int enhanceLevel;

        public PmEquipment(ISFSObject data) : base(data)
        {
            this.configId = data.GetInt("configId");
            this.enhanceLevel = data.GetInt("enhanceLevel");
        }
    }
}
