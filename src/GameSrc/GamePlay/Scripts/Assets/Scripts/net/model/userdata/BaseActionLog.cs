/*
 * Records one logged action read from a SmartFoxServer object: who acted, on what, when, with
 * optional extra strings for each side. GetPriority passes the action to GuildUtils to rank the
 * entry.
 */
using System;
using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    public class BaseActionLog
    {
        public int id;
        public string time;
        public string subject;
        public string subjectExtras;
        public string _object;
        public string objectExtras;
        public Action action;
        public string extras;

        public BaseActionLog()
        {
        }

        public BaseActionLog(ISFSObject obj)
        {
            id = obj.GetInt("id");
            time = obj.GetUtfString("time");
            subject = obj.GetUtfString("subject");
            _object = obj.GetUtfString("_object");
            subjectExtras = obj.GetUtfString("subjectExtras");
            objectExtras = obj.GetUtfString("objectExtras");
            // The action arrives as an integer and is cast to Action without a range check, so an
            // unknown number becomes an unnamed Action value rather than an error.
            action = (Action) obj.GetInt("action");
            extras = obj.GetUtfString("extras");
        }

        public int GetPriority()
        {
            return rot.main.guild.GuildUtils.GetPriority(action);
        }
    }
}
