/*
 * Decodes a guild search reply from an SFS object into MinimalGuild entries, one per element of
 * its "result" array and in the same order. The parameterless constructor leaves result null.
 */
using Assets.Scripts.net.model.userdata;
using Sfs2X.Entities.Data;
using core.drataTo.Network;

namespace rot.net.model.receive
{
    public class RecGuildSearch : BaseRec
    {
		public MinimalGuild[] result;

        public RecGuildSearch()
        {
        }

        public RecGuildSearch(ISFSObject data) : base(data)
        {
            ISFSArray array = data.GetSFSArray("result");
            this.result = new MinimalGuild[array.Count];

            for (int i = 0; i < array.Count; i++)
            {
                this.result[i] = new MinimalGuild(array.GetSFSObject(i));
            }
        }
    }
}
