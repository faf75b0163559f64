/*
 * A log entry whose only setup is marking its action as a join.
 */
namespace Assets.Scripts.net.model.userdata
{
    public class JoinGuildActionLog : BaseActionLog
    {
        public JoinGuildActionLog()
        {
            action = Action.Join;
        }
    }
}
