/*
 * Parses a kick entry from the guild log: id, time, subject, object and action strings, plus a
 * guild name.
 */
using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    public class KickActionLog : BaseActionLog
    {
        public string subject;
        public string _object;
        public string action;
        public string guildName;
		
        public KickActionLog()
        {
        }

        public KickActionLog(ISFSObject obj)
        {
            id = obj.GetInt("id");
            time = obj.GetUtfString("time");
            subject = obj.GetUtfString("subject");
            _object = obj.GetUtfString("_object");
            action = obj.GetUtfString("action");
            // The guild name is read from the "extras" key, not a key of its own.
            guildName = obj.GetUtfString("extras");
        }

        public string GetGuildName()
        {
            return guildName;
        }
    }
}
