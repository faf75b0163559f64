/*
 * A data holder for a chat group's id, name, capacity and current user count.
 */
namespace rot.net
{
    public class ChatRoom
    {
        public string groupId { get; set; }
        public string name { get; set; }
        public int capacity { get; set; }
        public int userCount { get; set; }

        public ChatRoom()
        {
            
        }
    }
}
