/*
 * Parses a guild log entry with subject, object and action strings. It sets the inherited id and
 * time fields itself rather than passing obj to a base constructor.
 */
using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    public class GuildMasterPromotionActionLog : BaseActionLog
    {
        public string subject;
        public string _object;
        public string action;

        public GuildMasterPromotionActionLog()
        {
        }

        public GuildMasterPromotionActionLog(ISFSObject obj)
        {
            id = obj.GetInt("id");
            time = obj.GetUtfString("time");
            subject = obj.GetUtfString("subject");
            _object = obj.GetUtfString("_object");
            action = obj.GetUtfString("action");
        }
    }
}
