/*
 * Links two users by id and avatar, from one to the other.
 */
namespace rot.net {
	public class FriendRelationship {
		public string fromUserId;
		public string fromAvatar;
		public string toUserId;
		public string toAvatar;
		public FriendRelationship ()
		{
		}
	}
}
