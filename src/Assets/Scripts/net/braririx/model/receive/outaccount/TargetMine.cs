/*
 * Decodes a mine target reply by first reading seven scalar fields by key and then turning the
 * defenders array into PmTeam objects. Each team in turn decodes its own hero slots, and each slot
 * decodes its own equipment.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using LitJson2;
using core.drataTo.Network;

namespace rot.net.model
{
    public class TargetMine : BaseRec
    {
		public string miningSessionId;
		public int powerMeasurement;
		public int goldBooty;
		public int gemBooty;
        public PmTeam[] defenders;
		public int userLevel;
		public string userDisplayName;
		public string userAvatar;

        public TargetMine(ISFSObject data) : base(data)
        {
            this.miningSessionId = data.GetUtfString("miningSessionId");
            this.powerMeasurement = data.GetInt("powerMeasurement");
            this.goldBooty = data.GetInt("goldBooty");
            this.gemBooty = data.GetInt("gemBooty");
            this.userLevel = data.GetInt("userLevel");
            this.userDisplayName = data.GetUtfString("userDisplayName");
            this.userAvatar = data.GetUtfString("userAvatar");

            // Defenders are decoded after all scalar fields; an element that is not an ISFSObject
            // makes the cast throw and ends the whole decode.
            ISFSArray arr = data.GetSFSArray("defenders");
            defenders = new PmTeam[arr.Count];
            for (int i = 0; i < arr.Count; ++i)
            {
                var element = (ISFSObject)arr.GetElementAt(i);
                var team = new PmTeam(element);
                defenders[i] = team;
            }
        }
    }
}
