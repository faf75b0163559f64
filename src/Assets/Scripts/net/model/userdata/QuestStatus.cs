using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    // One main quest's state on the server: its progress on the quest metric, completed, reward claimed.
    public class QuestStatus
    {
        public int id;
        public int progress;
        public bool completed;
        public bool claimed;

        public QuestStatus()
        {
        }

        public QuestStatus(ISFSObject obj)
        {
            id = obj.GetInt("id");
            progress = obj.GetInt("progress");
            completed = obj.GetBool("completed");
            claimed = obj.GetBool("claimed");
        }
    }
}
