/*
 * Decodes a team. The formation SFS object is turned into JSON text and mapped onto a Formation by
 * LitJson, and each element of the slots array becomes a PmHeroSlot in order. TargetMine builds
 * one PmTeam for each defender entry.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using LitJson2;
using core.drataTo.Network;

namespace rot.net.model
{
    public class PmTeam : BaseRec
    {
        public Formation formation;
        public PmHeroSlot[] slots;

        public PmTeam(ISFSObject data) : base(data)
        {
            // Formation is not read field by field; it goes from SFS object to JSON text to
            // Formation, so its members must match the JSON keys for LitJson to fill them.
            formation = JsonMapper.ToObject<Formation>(ISFSObjectSerializer.ToJson(data.GetSFSObject("formation")));

            ISFSArray arr = data.GetSFSArray("slots");
            slots = new PmHeroSlot[arr.Count];
            for (int i = 0; i < arr.Count; ++i)
            {
                // Each slots element is cast to ISFSObject; an element of any other type makes the
                // cast throw and ends the team decode.
                var element = (ISFSObject)arr.GetElementAt(i);
                var slot = new PmHeroSlot(element);
                slots[i] = slot;
            }
        }
    }
}
