/*
 * Friend request record: sender id, name, avatar and request time as a seconds string.
 */
namespace rot.net {
	
	public class FriendRequest
	{
		public string fromUserId;	
		public string fromDisplayName;	
		public string fromAvatar;	
		public string requestTimeInSeconds;
		public FriendRequest() {}
	}
}
