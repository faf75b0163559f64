/*
 * Action log entry for a disbanded guild that reads only id, time, subject and action from the
 * server object.
 */
using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    public class DisbandGuildActionLog : BaseActionLog
    {
        /// <summary>
        /// These new fields hide the base ones, so code that sees the object as a BaseActionLog,
        /// including GetPriority, reads base fields this constructor leaves at their defaults.
        /// </summary>
        public new string subject;

        public new string action;

        public DisbandGuildActionLog()
        {
        }

        public DisbandGuildActionLog(ISFSObject obj)
        {
            id = obj.GetInt("id");
            time = obj.GetUtfString("time");
            subject = obj.GetUtfString("subject");
            action = obj.GetUtfString("action");
        }
    }
}
