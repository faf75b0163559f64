/*
 * Decodes one hero slot of a team: config id, level and upgrade level as ints, then each element
 * of its equipments array as a PmEquipment, in order. PmTeam creates one of these per slot, so a
 * team decode walks from team to slot to equipment.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using core.drataTo.Network;

namespace rot.net.model
{
    public class PmHeroSlot : BaseRec
    {
		public int configId;
		public int level;
		public int upgradeLevel;
        public PmEquipment[] equipments;

        public PmHeroSlot(ISFSObject data) : base(data)
        {
            this.configId = data.GetInt("configId");
            this.level = data.GetInt("level");
            this.upgradeLevel = data.GetInt("upgradeLevel");

            // An empty equipments array gives a zero-length array, not null.
            ISFSArray equipmentsArr = data.GetSFSArray("equipments");
            this.equipments = new PmEquipment[equipmentsArr.Count];
            for (int i = 0; i < equipmentsArr.Count; ++i)
            {
                // Every element must be an ISFSObject; anything else makes the cast throw and
                // stops the hero slot decode.
                var element = (ISFSObject)equipmentsArr.GetElementAt(i);
                var equipment = new PmEquipment(element);
                this.equipments[i] = equipment;
            }
        }
    }
}
